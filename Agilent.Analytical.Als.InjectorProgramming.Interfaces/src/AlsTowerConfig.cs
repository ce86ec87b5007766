using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	/// <summary>
	/// Tower capsule class for Sample Prep.
	/// </summary>
    [Serializable]
    [Guid("3408F5A0-8847-4da9-96F4-FB633B42A9F5")]
    [ComVisible(true)]
	public class AlsTowerConfig : IAlsTowerConfig
	{
		#region Member Fields
		// member fields
		private bool injectorPresent;
		/// <summary>
		/// These field names are part of the serialized form; renaming one breaks reading older
		/// data.
		/// </summary>
		private double syringeVolume;
        private string towerModel;
        private int turretMaxSamples; 
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for serialization.
		/// </summary>
		public AlsTowerConfig()
		{
            // Initial values.
            injectorPresent = false;
            // Defaults describe an absent tower: no injector, zero syringe volume, empty model,
            // zero turret positions.
            syringeVolume = 0;
            towerModel = String.Empty;
			turretMaxSamples = 0;
		}

		/// <summary>
		/// Main constructor, used for initialization.
		/// </summary>
		/// <param name="injectorPresent">Sample Prep tower indicator.</param>
		/// <param name="syringeVolume">Sample Prep syringe volume.</param>
		/// <param name="towerModel">Sample Prep tower model.</param>
		/// <param name="turretMaxSamples">Sample Vial Positions.</param>
		public AlsTowerConfig(bool injectorPresent, double syringeVolume, string towerModel, int turretMaxSamples)
		{
            // Use passed values.
			this.injectorPresent = injectorPresent;
			// Values are stored unchecked; a negative volume or count, or a null model, is
			// accepted.
			this.syringeVolume = syringeVolume;
			this.towerModel = towerModel;
			this.turretMaxSamples = turretMaxSamples;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Sample Prep tower indicator.
		/// </summary>
        [ComVisible(true)]
        public bool Present
        {
            get { return injectorPresent; }
            set { injectorPresent = value; }
        }

		/// <summary>
		/// Gets or sets the Sample Prep syringe volume.
		/// </summary>
        [ComVisible(true)]
        public double SyringeVolume
        {
            get { return syringeVolume; }
            set { syringeVolume = value; }
        }

		/// <summary>
		/// Gets or sets the Sample Prep tower model.
		/// </summary>
        [ComVisible(true)]
        public string Model
        {
            get { return towerModel; }
            set { towerModel = value; }
        }

		/// <summary>
        /// Gets or sets the Sample Prep turret maximum Sample Positions.
		/// </summary>
        [ComVisible(true)]
        public int TurretMaxSamples
        {
            // No range check; 0 is the value a default-built tower reports.
            get { return turretMaxSamples; }
            set { turretMaxSamples = value; }
        }
        #endregion
    }
}
