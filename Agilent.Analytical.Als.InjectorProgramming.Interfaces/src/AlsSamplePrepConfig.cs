using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	/// <summary>
	/// Capsule class for Sample Prep tray and tower holders.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	[Guid("8F05E37E-A2DD-46c6-B274-AB00E3CDB324")]
	public class AlsSamplePrepConfig : IAlsSamplePrepConfig
	{
		#region Member Fields
		/// <summary>
		/// [Serializable] stores these private fields by name, so renaming one breaks reading data
		/// serialized earlier.
		/// </summary>
		private AlsTowerConfig[] towerConfiguration;
		private AlsTrayConfig trayConfiguration;
		#endregion
					
		#region Constructors
        /// <summary>
        /// Constructor for serialization.
        /// </summary>
        public AlsSamplePrepConfig()
        {
            // Always two tower entries and a tray, so a default-built config has no null parts.
            towerConfiguration = new AlsTowerConfig[2];
            towerConfiguration[0] = new AlsTowerConfig();
            towerConfiguration[1] = new AlsTowerConfig();
            trayConfiguration = new AlsTrayConfig();
        }

		/// <summary>
        /// Main constructor, used for initialization.
		/// </summary>
		/// <param name="towers">Sample Prep Tower Configuration.</param>
		/// <param name="trayConfig">Sample Prep Tray Configuration.</param>
        public AlsSamplePrepConfig(AlsTowerConfig[] towers, AlsTrayConfig trayConfig)
        {
            // Stores the given references without copying or null checks; the array length is not
            // forced to two.
            towerConfiguration = towers;
            trayConfiguration = trayConfig;
        }

        #endregion

		#region Properties
		/// <summary>
		/// Sample Prep Tower configuration.
		/// </summary>
        [ComVisible(true)]
        public AlsTowerConfig[] Tower
        {
            get { return towerConfiguration; }
            set { towerConfiguration = value; }
        }

		/// <summary>
		/// Gets or sets the Sample Prep Tray configuration.
		/// </summary>
        [ComVisible(true)]
        public AlsTrayConfig Tray
        {
            get { return trayConfiguration; }
            set { trayConfiguration = value; }
        }
        #endregion
    }
}
