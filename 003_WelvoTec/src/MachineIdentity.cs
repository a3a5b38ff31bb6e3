namespace WelvoTec
{
    /// <summary>
    /// The one rule for this machine's id: the app's MainForm.MachineId (written into the job flow
    /// plans it makes) and the service's machine record both use it, so plans reach the service.
    /// It is derived from the host name, so every user and the service account get the same id.
    /// </summary>
    public static class MachineIdentity
    {
        public static string GetMachineId()
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName.ToUpperInvariant()));
                return new System.Guid(hash).ToString();
            }
        }
    }
}
