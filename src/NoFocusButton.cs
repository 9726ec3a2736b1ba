using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// Button that never draws the dotted focus rectangle, so the flat image buttons look the same
/// whether or not they hold the focus. It can still be selected, so Select and PerformClick work.
/// </summary>
[ToolboxItem(true)]
public class NoFocusButton : Button
{
    protected override bool ShowFocusCues
    {
        get { return false; }
    }
}
