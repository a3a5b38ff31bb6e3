// Stand-in for Telerik UI for WinForms (not served here): the shape object a form's designer
// declares. Shapes are a look only, so it has no members.
namespace Telerik.WinControls
{
    public class ChamferedRectShape
    {
    }
}
