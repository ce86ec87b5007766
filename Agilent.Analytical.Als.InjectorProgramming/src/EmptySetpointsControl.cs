using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
  /// <summary>
  /// This control is shown for commands without setpoints. It just tells the user as such.
  /// </summary>
  public partial class EmptySetpointsControl : UserControl
  {
    /// <summary>
    /// Shows only a resource label. It edits no command and does not implement
    /// ISamplerCommandEditor.
    /// </summary>
    public EmptySetpointsControl()
    {
      InitializeComponent();
    }
  }
}
