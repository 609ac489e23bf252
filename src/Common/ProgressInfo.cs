/*
 * Carries a progress value, a status message and a maximum that defaults to 100 when none is
 * given.
 */
namespace DrawingManagement.Common
{
    public class ProgressInfo
{
    public int Value { get; set; }
    public string Status { get; set; }
    public int Maximum { get; set; } = 100;

    public ProgressInfo(int value, string status, int maximum = 100)
    {
        Value = value;
        Status = status;
        Maximum = maximum;
    }
}
}
