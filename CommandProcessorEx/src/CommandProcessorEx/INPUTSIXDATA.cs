using Agilent.MassSpectrometry;

namespace CommandProcessorEx
{
    /// <summary>
    /// What INPUT and INPUT6 hand to their dialogs: up to six labels, up to three button captions
    /// and the help topic; the dialog sets Button to the number (1 to 3) of the button pressed, 0
    /// when it was closed otherwise.
    /// </summary>
    public class INPUTSIXDATA
    {
        public INPUTSIXDATA(CommandProcessor pCP, int count, int helpId, string[] labels, string[] buttons, string helpFile)
        {
            CP = pCP;
            Count = count;
            HelpId = helpId;
            Labels = labels;
            Buttons = buttons;
            HelpFile = helpFile;
        }

        public CommandProcessor CP { get; private set; }

        public int Count { get; private set; }

        public int HelpId { get; private set; }

        public string[] Labels { get; private set; }

        public string[] Buttons { get; private set; }

        public string HelpFile { get; private set; }

        public int Button { get; set; }
    }
}
