// Stand-in for Telerik UI for WinForms (not served here): a small replacement built on
// System.Windows.Forms with only the members the app calls.
