using WelvoTec;

namespace PdfApp
{
    /// <summary>
    /// Action names cast to ValbetraActionActionType, so each carries the same number.
    /// </summary>
    public enum EnumActionName
    {
        stamp = (int)ValbetraActionActionType.Stamp
    }
}
