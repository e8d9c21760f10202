// Stand-in for the Microsoft Report Viewer control (Microsoft.Reporting.WinForms), which no
// package registry here serves. The bill screen only places it and hides it, so it is a plain
// control with nothing of its own.
namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : System.Windows.Forms.Control
    {
    }
}
