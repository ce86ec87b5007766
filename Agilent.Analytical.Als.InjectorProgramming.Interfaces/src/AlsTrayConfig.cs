using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	/// <summary>
	/// Tray capsule class for Sample Prep.
	/// </summary>
    [Serializable]
    [ComVisible(true)]
    [Guid("D3C7721E-CD84-4ca1-AC1A-32846F8A16F5")]
	public class AlsTrayConfig : IAlsTrayConfig
	{
		#region Member Fields
		/// <summary>
		/// These field names are part of the serialized form; renaming one breaks reading older
		/// data.
		/// </summary>
		private bool trayPresent;
		private string trayModel;
		private int trayPositions;
        private bool barcodeReaderPresent;
		#endregion
					
		#region Constructors
		/// <summary>
		/// Constructor for serialization.
		/// </summary>
		public AlsTrayConfig()
		{
			// Defaults describe a missing tray: not present, empty model, zero positions, no
			// barcode reader.
			trayPresent = false;
			trayModel = String.Empty;
			trayPositions = 0;
			barcodeReaderPresent = false;
		}

		/// <summary>
		/// Main constructor, used for initialization.
		/// </summary>
		/// <param name="trayPresent">Sample Prep tray indicator.</param>
		/// <param name="trayModel">Sample Prep tray model.</param>
		/// <param name="trayPositions">Sample Prep tray vial positions.</param>
		/// <param name="barcodeReaderPresent">Sample Prep barcode reader indicator.</param>
        public AlsTrayConfig(bool trayPresent, string trayModel, int trayPositions, bool barcodeReaderPresent)
        {
            // Stored without checks; trayPositions may be zero or negative and trayModel may be
            // null.
            this.trayPresent = trayPresent;
            this.trayModel = trayModel;
            this.trayPositions = trayPositions;
            this.barcodeReaderPresent = barcodeReaderPresent;
        }
       #endregion

	   #region Properties
		/// <summary>
		/// Gets or sets the Sample Prep tray indicator.
		/// </summary>
        [ComVisible(true)]
        public bool Present
        {
            // Setters store whatever is given; Present and Positions are not kept consistent with
            // each other.
            get { return trayPresent; }
            set { trayPresent = value; }
        }

		/// <summary>
		/// Gets or sets the Sample Prep tray model.
		/// </summary>
        [ComVisible(true)]
        public string Model
		{
            get { return trayModel; }
            set { trayModel = value; }
		}

		/// <summary>
		/// Gets or sets the Sample Prep tray Sample Positions.
		/// </summary>
        [ComVisible(true)]
        public int Positions
        {
            get { return trayPositions; }
            set { trayPositions = value; }
        }

		/// <summary>
		/// Gets or sets the Sample Prep barcode reader indicator.
		/// </summary>
        [ComVisible(true)]
        public bool BarcodeReaderPresent
        {
            get { return barcodeReaderPresent; }
            set { barcodeReaderPresent = value; }
        }
        #endregion
    }
}
