/*
 * Holds two values: the form or action to show next, and a window location. Its properties only
 * read and write the backing fields.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Agilent.Analytical.GC7890.GCModel
{
	public class Navigator
	{
        /// <summary>
        /// Steps run from Step1 = 1 to Step6 = 6. Help, Finish and Cancel are -3, -2 and -1, and
        /// UnInitialized is 0, so only steps are positive.
        /// </summary>
        public enum navigatorIndex { UnInitialized = 0, Step1 = 1, Step2, Step3, Step4, Step5, Step6, Help = -3, Finish = -2, Cancel = -1 }

        private navigatorIndex formToShow;

        public navigatorIndex FormToShow
        {
            get
            {
                return formToShow;
            }
            set 
            {
                formToShow = value; 
            }
        }

        private System.Drawing.Point windowLocation;

        public System.Drawing.Point WindowLocation
        {
            get
            {
                return windowLocation;
            }
            set
            {
                windowLocation = value;
            }
        }

	}
}
