using System;
using System.Resources;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.GCModel
{
	public class ColCalMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInventory;
		private System.Windows.Forms.Label lblInventoryValue;
		private System.Windows.Forms.GroupBox gbInstalledCol;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.Label lblModelNumValue;
		private System.Windows.Forms.Label lblMaxTempUnit;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblColType;
		private System.Windows.Forms.Label lblColLenUnit;
		private System.Windows.Forms.TextBox tbColFilmThickness;
        private System.Windows.Forms.Label lblColDiameterUnit;
		private System.Windows.Forms.GroupBox gbManSpecs;
		private System.Windows.Forms.TextBox tbColDiameter;
		private System.Windows.Forms.TextBox tbColLength;
		private System.Windows.Forms.TextBox tbMaxTemp;
		private System.Windows.Forms.Button btnCalSetLength;
		private System.Windows.Forms.Button btnCalAdjLength;
		private System.Windows.Forms.Button btnCalCalcLength;
		private System.Windows.Forms.Button btnCalCalcDiameter;
		private System.Windows.Forms.Button btnCalReset;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox gbCalSetLen;
		private System.Windows.Forms.GroupBox gbCalAdjustLen;
		private System.Windows.Forms.GroupBox gbCalCalc;
		private System.Windows.Forms.GroupBox gb;
		private _6890COLDataSet _6890COLDataSet;
		private Agilent.Analytical.GC7890.GCModel._6890COLDataSetTableAdapters.InstalledColumnTableAdapter installedColumnTableAdapter;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private System.Windows.Forms.TextBox tbCalStatus; 
		int m_dbrownum;
		bool m_recalibrated;

		string m_inventorynum;
		string m_modelnumber;
		double m_nominallength;
		double m_nominaldiameter; 
		double m_filmthickness; 
		double m_maxtemp;
		string m_description; 
		DateTime m_caldatetime;
		Agilent.Analytical.WS7890.Client.CalibrationModeID m_calibmode;
		double m_calclength;
		double m_calcdiameter;
		double m_flowmeasurement;
		double m_holdup_measurement;
		Agilent.Analytical.WS7890.Client.GC_ColumnInfo m_colinfo;
		GasChromatograph m_GC;
		public static double s_minMaxTemp = 70;
		public static double s_maxLengthAdjust = 500;
		public static double s_maxDiamChange = 0.1;

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{                  
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ColCalMain));
			this.lblInventory = new System.Windows.Forms.Label ();
			this.lblInventoryValue = new System.Windows.Forms.Label ();
			this.gbInstalledCol = new System.Windows.Forms.GroupBox ();
			this.tbCalStatus = new System.Windows.Forms.TextBox ();
			this.lblModel = new System.Windows.Forms.Label ();
			this.lblModelNumValue = new System.Windows.Forms.Label ();
			this.lblMaxTempUnit = new System.Windows.Forms.Label ();
			this.lblDescription = new System.Windows.Forms.Label ();
			this.lblColType = new System.Windows.Forms.Label ();
			this.lblColLenUnit = new System.Windows.Forms.Label ();
			this.lblColDiameterUnit = new System.Windows.Forms.Label ();
			this.gbManSpecs = new System.Windows.Forms.GroupBox ();
			this.tbColFilmThickness = new System.Windows.Forms.TextBox ();
			this.tbColDiameter = new System.Windows.Forms.TextBox ();
			this.tbColLength = new System.Windows.Forms.TextBox ();
			this.tbMaxTemp = new System.Windows.Forms.TextBox ();
			this.btnCalSetLength = new System.Windows.Forms.Button ();
			this.btnCalAdjLength = new System.Windows.Forms.Button ();
			this.btnCalCalcLength = new System.Windows.Forms.Button ();
			this.btnCalCalcDiameter = new System.Windows.Forms.Button ();
			this.btnCalReset = new System.Windows.Forms.Button ();
			this.btnOk = new System.Windows.Forms.Button ();
			this.btnCancel = new System.Windows.Forms.Button ();
			this.btnHelp = new System.Windows.Forms.Button ();
			this.gbCalSetLen = new System.Windows.Forms.GroupBox ();
			this.gbCalAdjustLen = new System.Windows.Forms.GroupBox ();
			this.gbCalCalc = new System.Windows.Forms.GroupBox ();
			this.gb = new System.Windows.Forms.GroupBox ();
			this._6890COLDataSet = new _6890COLDataSet ();
			this.installedColumnTableAdapter = new Agilent.Analytical.GC7890.GCModel._6890COLDataSetTableAdapters.InstalledColumnTableAdapter ();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider (this.components);
			this.gbInstalledCol.SuspendLayout ();
			this.gbManSpecs.SuspendLayout ();
			this.gbCalSetLen.SuspendLayout ();
			this.gbCalAdjustLen.SuspendLayout ();
			this.gbCalCalc.SuspendLayout ();
			this.gb.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this._6890COLDataSet)).BeginInit ();
			this.SuspendLayout ();
			// 
			// lblInventory
			// 
			this.lblInventory.AccessibleDescription = null;
			this.lblInventory.AccessibleName = null;
			resources.ApplyResources (this.lblInventory, "lblInventory");
			this.lblInventory.Font = null;
			this.lblInventory.Name = "lblInventory";
			// 
			// lblInventoryValue
			// 
			this.lblInventoryValue.AccessibleDescription = null;
			this.lblInventoryValue.AccessibleName = null;
			resources.ApplyResources (this.lblInventoryValue, "lblInventoryValue");
			this.lblInventoryValue.Font = null;
			this.lblInventoryValue.Name = "lblInventoryValue";
			// 
			// gbInstalledCol
			// 
			this.gbInstalledCol.AccessibleDescription = null;
			this.gbInstalledCol.AccessibleName = null;
			resources.ApplyResources (this.gbInstalledCol, "gbInstalledCol");
			this.gbInstalledCol.BackgroundImage = null;
			this.gbInstalledCol.Controls.Add (this.lblInventoryValue);
			this.gbInstalledCol.Controls.Add (this.tbCalStatus);
			this.gbInstalledCol.Controls.Add (this.lblInventory);
			this.gbInstalledCol.Font = null;
			this.gbInstalledCol.Name = "gbInstalledCol";
			this.gbInstalledCol.TabStop = false;
			// 
			// tbCalStatus
			// 
			this.tbCalStatus.AccessibleDescription = null;
			this.tbCalStatus.AccessibleName = null;
			resources.ApplyResources (this.tbCalStatus, "tbCalStatus");
			this.tbCalStatus.BackgroundImage = null;
			this.tbCalStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbCalStatus.Font = null;
			this.tbCalStatus.Name = "tbCalStatus";
			this.tbCalStatus.ReadOnly = true;
			// 
			// lblModel
			// 
			this.lblModel.AccessibleDescription = null;
			this.lblModel.AccessibleName = null;
			resources.ApplyResources (this.lblModel, "lblModel");
			this.lblModel.Font = null;
			this.lblModel.Name = "lblModel";
			// 
			// lblModelNumValue
			// 
			this.lblModelNumValue.AccessibleDescription = null;
			this.lblModelNumValue.AccessibleName = null;
			resources.ApplyResources (this.lblModelNumValue, "lblModelNumValue");
			this.lblModelNumValue.Font = null;
			this.lblModelNumValue.Name = "lblModelNumValue";
			// 
			// lblMaxTempUnit
			// 
			this.lblMaxTempUnit.AccessibleDescription = null;
			this.lblMaxTempUnit.AccessibleName = null;
			resources.ApplyResources (this.lblMaxTempUnit, "lblMaxTempUnit");
			this.lblMaxTempUnit.Font = null;
			this.lblMaxTempUnit.Name = "lblMaxTempUnit";
			// 
			// lblDescription
			// 
			this.lblDescription.AccessibleDescription = null;
			this.lblDescription.AccessibleName = null;
			resources.ApplyResources (this.lblDescription, "lblDescription");
			this.lblDescription.Font = null;
			this.lblDescription.Name = "lblDescription";
			// 
			// lblColType
			// 
			this.lblColType.AccessibleDescription = null;
			this.lblColType.AccessibleName = null;
			resources.ApplyResources (this.lblColType, "lblColType");
			this.lblColType.Font = null;
			this.lblColType.Name = "lblColType";
			// 
			// lblColLenUnit
			// 
			this.lblColLenUnit.AccessibleDescription = null;
			this.lblColLenUnit.AccessibleName = null;
			resources.ApplyResources (this.lblColLenUnit, "lblColLenUnit");
			this.lblColLenUnit.Font = null;
			this.lblColLenUnit.Name = "lblColLenUnit";
			// 
			// lblColDiameterUnit
			// 
			this.lblColDiameterUnit.AccessibleDescription = null;
			this.lblColDiameterUnit.AccessibleName = null;
			resources.ApplyResources (this.lblColDiameterUnit, "lblColDiameterUnit");
			this.lblColDiameterUnit.Font = null;
			this.lblColDiameterUnit.Name = "lblColDiameterUnit";
			// 
			// gbManSpecs
			// 
			this.gbManSpecs.AccessibleDescription = null;
			this.gbManSpecs.AccessibleName = null;
			resources.ApplyResources (this.gbManSpecs, "gbManSpecs");
			this.gbManSpecs.BackgroundImage = null;
			this.gbManSpecs.Controls.Add (this.lblModelNumValue);
			this.gbManSpecs.Controls.Add (this.tbColFilmThickness);
			this.gbManSpecs.Controls.Add (this.tbColDiameter);
			this.gbManSpecs.Controls.Add (this.tbColLength);
			this.gbManSpecs.Controls.Add (this.tbMaxTemp);
			this.gbManSpecs.Controls.Add (this.lblColDiameterUnit);
			this.gbManSpecs.Controls.Add (this.lblColLenUnit);
			this.gbManSpecs.Controls.Add (this.lblColType);
			this.gbManSpecs.Controls.Add (this.lblDescription);
			this.gbManSpecs.Controls.Add (this.lblMaxTempUnit);
			this.gbManSpecs.Controls.Add (this.lblModel);
			this.gbManSpecs.Font = null;
			this.gbManSpecs.Name = "gbManSpecs";
			this.gbManSpecs.TabStop = false;
			// 
			// tbColFilmThickness
			// 
			this.tbColFilmThickness.AccessibleDescription = null;
			this.tbColFilmThickness.AccessibleName = null;
			resources.ApplyResources (this.tbColFilmThickness, "tbColFilmThickness");
			this.tbColFilmThickness.BackgroundImage = null;
			this.tbColFilmThickness.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbColFilmThickness.Font = null;
			this.tbColFilmThickness.Name = "tbColFilmThickness";
			this.tbColFilmThickness.ReadOnly = true;
			this.tbColFilmThickness.TabStop = false;
			this.qtyProvider.SetUnitsType (this.tbColFilmThickness, Agilent.Analytical.UIShared.UnitsTypes.ShortLengths);
			// 
			// tbColDiameter
			// 
			this.tbColDiameter.AccessibleDescription = null;
			this.tbColDiameter.AccessibleName = null;
			resources.ApplyResources (this.tbColDiameter, "tbColDiameter");
			this.tbColDiameter.BackgroundImage = null;
			this.tbColDiameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbColDiameter.Font = null;
			this.tbColDiameter.Name = "tbColDiameter";
			this.tbColDiameter.ReadOnly = true;
			this.tbColDiameter.TabStop = false;
			this.qtyProvider.SetUnitsType (this.tbColDiameter, Agilent.Analytical.UIShared.UnitsTypes.ShortLengths);
			// 
			// tbColLength
			// 
			this.tbColLength.AccessibleDescription = null;
			this.tbColLength.AccessibleName = null;
			resources.ApplyResources (this.tbColLength, "tbColLength");
			this.tbColLength.BackgroundImage = null;
			this.tbColLength.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbColLength.Font = null;
			this.tbColLength.Name = "tbColLength";
			this.tbColLength.ReadOnly = true;
			this.tbColLength.TabStop = false;
			this.qtyProvider.SetUnitsType (this.tbColLength, Agilent.Analytical.UIShared.UnitsTypes.LongLengths);
			// 
			// tbMaxTemp
			// 
			this.tbMaxTemp.AccessibleDescription = null;
			this.tbMaxTemp.AccessibleName = null;
			resources.ApplyResources (this.tbMaxTemp, "tbMaxTemp");
			this.tbMaxTemp.BackgroundImage = null;
			this.tbMaxTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbMaxTemp.Font = null;
			this.tbMaxTemp.Name = "tbMaxTemp";
			this.tbMaxTemp.ReadOnly = true;
			this.tbMaxTemp.TabStop = false;
			this.qtyProvider.SetUnitsType (this.tbMaxTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
			// 
			// btnCalSetLength
			// 
			this.btnCalSetLength.AccessibleDescription = null;
			this.btnCalSetLength.AccessibleName = null;
			resources.ApplyResources (this.btnCalSetLength, "btnCalSetLength");
			this.btnCalSetLength.BackgroundImage = null;
			this.btnCalSetLength.Font = null;
			this.btnCalSetLength.Name = "btnCalSetLength";
			this.btnCalSetLength.UseVisualStyleBackColor = true;
			this.btnCalSetLength.Click += new System.EventHandler (this.btnCalSetLength_Click);
			// 
			// btnCalAdjLength
			// 
			this.btnCalAdjLength.AccessibleDescription = null;
			this.btnCalAdjLength.AccessibleName = null;
			resources.ApplyResources (this.btnCalAdjLength, "btnCalAdjLength");
			this.btnCalAdjLength.BackgroundImage = null;
			this.btnCalAdjLength.Font = null;
			this.btnCalAdjLength.Name = "btnCalAdjLength";
			this.btnCalAdjLength.UseVisualStyleBackColor = true;
			this.btnCalAdjLength.Click += new System.EventHandler (this.btnCalAdjLength_Click);
			// 
			// btnCalCalcLength
			// 
			this.btnCalCalcLength.AccessibleDescription = null;
			this.btnCalCalcLength.AccessibleName = null;
			resources.ApplyResources (this.btnCalCalcLength, "btnCalCalcLength");
			this.btnCalCalcLength.BackgroundImage = null;
			this.btnCalCalcLength.Font = null;
			this.btnCalCalcLength.Name = "btnCalCalcLength";
			this.btnCalCalcLength.UseVisualStyleBackColor = true;
			this.btnCalCalcLength.Click += new System.EventHandler (this.btnCalCalcLength_Click);
			// 
			// btnCalCalcDiameter
			// 
			this.btnCalCalcDiameter.AccessibleDescription = null;
			this.btnCalCalcDiameter.AccessibleName = null;
			resources.ApplyResources (this.btnCalCalcDiameter, "btnCalCalcDiameter");
			this.btnCalCalcDiameter.BackgroundImage = null;
			this.btnCalCalcDiameter.Font = null;
			this.btnCalCalcDiameter.Name = "btnCalCalcDiameter";
			this.btnCalCalcDiameter.UseVisualStyleBackColor = true;
			this.btnCalCalcDiameter.Click += new System.EventHandler (this.btnCalCalcDiameter_Click);
			// 
			// btnCalReset
			// 
			this.btnCalReset.AccessibleDescription = null;
			this.btnCalReset.AccessibleName = null;
			resources.ApplyResources (this.btnCalReset, "btnCalReset");
			this.btnCalReset.BackgroundImage = null;
			this.btnCalReset.Font = null;
			this.btnCalReset.Name = "btnCalReset";
			this.btnCalReset.UseVisualStyleBackColor = true;
			this.btnCalReset.Click += new System.EventHandler (this.btnCalReset_Click);
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
			this.btnOk.AccessibleName = null;
			resources.ApplyResources (this.btnOk, "btnOk");
			this.btnOk.BackgroundImage = null;
			this.btnOk.Font = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler (this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources (this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler (this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.AccessibleDescription = null;
			this.btnHelp.AccessibleName = null;
			resources.ApplyResources (this.btnHelp, "btnHelp");
			this.btnHelp.BackgroundImage = null;
			this.btnHelp.Font = null;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler (this.btnHelp_Click);
			// 
			// gbCalSetLen
			// 
			this.gbCalSetLen.AccessibleDescription = null;
			this.gbCalSetLen.AccessibleName = null;
			resources.ApplyResources (this.gbCalSetLen, "gbCalSetLen");
			this.gbCalSetLen.BackgroundImage = null;
			this.gbCalSetLen.Controls.Add (this.btnCalSetLength);
			this.gbCalSetLen.Font = null;
			this.gbCalSetLen.Name = "gbCalSetLen";
			this.gbCalSetLen.TabStop = false;
			// 
			// gbCalAdjustLen
			// 
			this.gbCalAdjustLen.AccessibleDescription = null;
			this.gbCalAdjustLen.AccessibleName = null;
			resources.ApplyResources (this.gbCalAdjustLen, "gbCalAdjustLen");
			this.gbCalAdjustLen.BackgroundImage = null;
			this.gbCalAdjustLen.Controls.Add (this.btnCalAdjLength);
			this.gbCalAdjustLen.Font = null;
			this.gbCalAdjustLen.Name = "gbCalAdjustLen";
			this.gbCalAdjustLen.TabStop = false;
			// 
			// gbCalCalc
			// 
			this.gbCalCalc.AccessibleDescription = null;
			this.gbCalCalc.AccessibleName = null;
			resources.ApplyResources (this.gbCalCalc, "gbCalCalc");
			this.gbCalCalc.BackgroundImage = null;
			this.gbCalCalc.Controls.Add (this.btnCalCalcDiameter);
			this.gbCalCalc.Controls.Add (this.btnCalCalcLength);
			this.gbCalCalc.Font = null;
			this.gbCalCalc.Name = "gbCalCalc";
			this.gbCalCalc.TabStop = false;
			// 
			// gb
			// 
			this.gb.AccessibleDescription = null;
			this.gb.AccessibleName = null;
			resources.ApplyResources (this.gb, "gb");
			this.gb.BackgroundImage = null;
			this.gb.Controls.Add (this.gbCalCalc);
			this.gb.Controls.Add (this.gbCalAdjustLen);
			this.gb.Controls.Add (this.gbCalSetLen);
			this.gb.Controls.Add (this.btnCalReset);
			this.gb.Font = null;
			this.gb.Name = "gb";
			this.gb.TabStop = false;
			// 
			// _6890COLDataSet
			// 
			this._6890COLDataSet.DataSetName = "_6890COLDataSet";
			this._6890COLDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// installedColumnTableAdapter
			// 
			this.installedColumnTableAdapter.ClearBeforeFill = true;
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// ColCalMain
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add (this.gb);
			this.Controls.Add (this.btnHelp);
			this.Controls.Add (this.btnCancel);
			this.Controls.Add (this.btnOk);
			this.Controls.Add (this.gbManSpecs);
			this.Controls.Add (this.gbInstalledCol);
			this.Font = null;
			this.Icon = null;
			this.Name = "ColCalMain";
			this.gbInstalledCol.ResumeLayout (false);
			this.gbInstalledCol.PerformLayout ();
			this.gbManSpecs.ResumeLayout (false);
			this.gbManSpecs.PerformLayout ();
			this.gbCalSetLen.ResumeLayout (false);
			this.gbCalAdjustLen.ResumeLayout (false);
			this.gbCalCalc.ResumeLayout (false);
			this.gb.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize) (this._6890COLDataSet)).EndInit ();
			this.ResumeLayout (false);

		}

		public static DialogResult calibratecol (ref Agilent.Analytical.WS7890.Client.GC_ColumnInfo colinfo, GasChromatograph gc, string colid)
		{
			DialogResult iResult = DialogResult.Cancel;

			bool initOK = false;
			ColCalMain ifm = new ColCalMain(colinfo, gc, colid, ref initOK);
			if (!initOK)
			{
				return DialogResult.Cancel;
			}

			iResult = ifm.ShowDialog ();
			if (iResult == DialogResult.OK)
			{
				//get the updated data fields 
				colinfo.CalibrationMode = ifm.m_calibmode;
				colinfo.CalculatedLength = ifm.m_calclength / 100;
				colinfo.CalculatedDiameter = ifm.m_calcdiameter * 1e-6;
				colinfo.CalibrationDateTime = ifm.m_caldatetime;
			}
			return iResult;
		}

		public ColCalMain (Agilent.Analytical.WS7890.Client.GC_ColumnInfo colinfo, GasChromatograph gc, string colid, ref bool bInitOK)
		{
		
			InitializeComponent ();
			this.qtyProvider.StartupBinding ();
			this.qtyProvider.SetDisplayMultiplier (this.tbColLength, 0.01);
			this.qtyProvider.SetDisplayMultiplier (this.tbColFilmThickness, 0.01);
			this.qtyProvider.SetDisplayMultiplier (this.tbColDiameter, 1);

			//set the local database to the database adapter
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			string dir = System.IO.Path.GetDirectoryName (myAssembly.Location);
            string dbName = "\\6890COL.MDB";

			// This is where it is if were debugging	
			if (!System.IO.File.Exists(dir + dbName))
			{
				dbName = @"\.." + dbName;
			}
			this.installedColumnTableAdapter.Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+ dir + dbName + ";Jet OLEDB:Database Password=<DB_PASSWORD>";

			//save the info
			this.m_colinfo = colinfo;

			// dont allow null diameters or lengths
			if (colinfo.CalculatedDiameter == 0)
				colinfo.CalculatedDiameter = colinfo.NominalDiameter;
			if (colinfo.CalculatedLength == 0)
				colinfo.CalculatedLength = colinfo.NominalLength; 
			m_GC = gc;
			Text = Text + " " + colid;
			m_recalibrated = false;
			m_inventorynum = colinfo.SerialNumber;
			m_calibmode = colinfo.CalibrationMode;
			m_calclength = colinfo.CalculatedLength * 100;
			m_calcdiameter = colinfo.CalculatedDiameter * 1000000;
			m_caldatetime = colinfo.CalibrationDateTime;
			m_nominallength = colinfo.NominalLength*100;
			m_nominaldiameter = colinfo.NominalDiameter*1000000;
			m_filmthickness = colinfo.FilmThickness*100000000; 
			m_modelnumber = colinfo.Name; 
			m_maxtemp = colinfo.ColumnMaxTemp;
			
			// if the calibrated values are not set, use the nominal ones
			if (m_calcdiameter <= 0)
				m_calcdiameter = m_nominaldiameter;
			if (m_calclength <= 0)
				m_calclength = m_nominallength;
			m_description = null; 

			//get the column info from the database
			try 
			{
				this.installedColumnTableAdapter.Fill(this._6890COLDataSet.InstalledColumn);
			} 
			catch (Exception ex) 
			{
				MessageBox.Show( ex.Message);
				return;
			}

			// display that info in the controls....
			//check if the id is right
			_6890COLDataSet.InstalledColumnRow dataRow;
			int row = 0;
			bool bFound = false;
			m_dbrownum = -1;
			while ((row < this._6890COLDataSet.Tables[0].Rows.Count) && (m_dbrownum == -1))
			{
				dataRow = (_6890COLDataSet.InstalledColumnRow) _6890COLDataSet.Tables[0].Rows[row];
				if (dataRow.Column_Id == m_inventorynum )
				{
					bFound = true;
					m_dbrownum = row;
					m_inventorynum = dataRow.Column_Id;
					m_nominallength = dataRow.Nominal_Length;
					m_nominaldiameter = dataRow.Nominal_Diameter; 
					m_filmthickness = dataRow.Film_Thickness;  
					m_modelnumber = dataRow.Manufacturer + ' ' + dataRow.Model_Number; 
					m_maxtemp = dataRow.Maximum_Temperature;
					m_description = dataRow.Description;
					m_holdup_measurement = dataRow.Holdup_Measurement;
					m_flowmeasurement = dataRow.Flow_Measurement;
					switch (dataRow.Calibration_Mode)
					{
						case 0:
						default:
							m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeUncalibrated ;
							break;
						case 1:
							m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeSetLength ;
							break;
						case 2:
							m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeTrimLength ;
							break;
						case 3:
							m_calibmode =  Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcDiameter ;
							break;
						case 4:
							m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
							break;
					}
				}
				row++;
			}

			// if the column is not found, the initialization must be returned.
			if (!bFound)
			{
				MessageBox.Show(i18N.CAL_ERR_must_install_col);
				return;
			}

			lblInventoryValue.Text = m_inventorynum;
			if (m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeUncalibrated )
				m_calibmode =  Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeSetLength;
			UpdateCalibStatus();
			lblModelNumValue.Text = m_modelnumber; 
			if (m_maxtemp >= s_minMaxTemp)
				qtyProvider.SetRawValue( tbMaxTemp, m_maxtemp);  
			else
			{
				tbMaxTemp.Visible = false;
				lblMaxTempUnit.Visible = false;
			}
			lblDescription.Text =  m_description;  
			qtyProvider.SetRawValue( tbColLength, m_nominallength);
			qtyProvider.SetRawValue( tbColDiameter, m_nominaldiameter);
			qtyProvider.SetRawValue( tbColFilmThickness, m_filmthickness);

			//everything is OK
			bInitOK = true;

		}

		private void btnOk_Click (object sender, System.EventArgs e)
		{
			if ((m_dbrownum != -1) && (m_recalibrated))
			{
				//commit the calibration settings to the database
				try 
				{
					this.installedColumnTableAdapter.Update(
						(int) m_calibmode, 
						m_caldatetime.ToBinary(),
						(decimal) m_flowmeasurement , 
						(decimal) m_holdup_measurement, 
						(decimal) m_calclength,
						(decimal) m_calcdiameter, 
						m_inventorynum); // where
				} 
				catch (Exception ex) 
				{
					MessageBox.Show( ex.Message);
				}
			}
			//return success
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click (object sender, System.EventArgs e)
		{
			//return failure
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnHelp_Click (object sender, System.EventArgs e)
		{
            HelpInfo.ShowDriverHelp ("tasks/column/task_ColumnCalibrate.htm");
        }

		private void btnCalSetLength_Click (object sender, System.EventArgs e)
		{
			//nominal length specified
			ColCalLength ifm = new ColCalLength (m_nominallength, m_calclength);
			ifm.ShowDialog();
			if (ifm.DialogResult == DialogResult.OK )
			{
				if (m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcDiameter  || m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength)
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
				else
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeTrimLength; 
				m_calclength = ifm.m_length;
				m_recalibrated = true;
				m_caldatetime = System.DateTime.Now.ToUniversalTime();
				UpdateCalibStatus();
			}
		}

		private void btnCalAdjLength_Click (object sender, System.EventArgs e)
		{
			// pass control

			ColCalTrim ifm = new ColCalTrim (m_nominallength, m_calclength);
			ifm.ShowDialog();
			if (ifm.DialogResult == DialogResult.OK )
			{
				if (m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcDiameter  || m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength)
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
				else
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeTrimLength; 
				m_calclength = ifm.m_length;
				m_recalibrated = true;
				m_caldatetime = System.DateTime.Now.ToUniversalTime();
				UpdateCalibStatus();
			}
		}

		private void btnCalCalcLength_Click (object sender, System.EventArgs e)
		{
			// pass control

			ColCalCalcLen ifm = new ColCalCalcLen (ref m_colinfo, m_GC);
			ifm.ShowDialog();
			if (ifm.DialogResult == DialogResult.OK )
			{
				if (m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcDiameter  || m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength)
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
				else
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeTrimLength; 
				m_calclength = ifm.m_length;
				m_recalibrated = true;
				m_caldatetime = System.DateTime.Now.ToUniversalTime();
				UpdateCalibStatus();
			}
		}

		private void btnCalCalcDiameter_Click (object sender, System.EventArgs e)
		{
			// pass control

			ColCalCalcDiam ifm = new ColCalCalcDiam (ref m_colinfo, m_GC);
			ifm.ShowDialog();
			if (ifm.DialogResult == DialogResult.OK )
			{
				if (m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeTrimLength  || m_calibmode == Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength)
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
				else
					m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcDiameter; 
				m_calcdiameter = ifm.m_diameter;
				m_recalibrated = true;
				m_caldatetime = System.DateTime.Now.ToUniversalTime();
				UpdateCalibStatus();
			}
		}

		private void UpdateCalibStatus ()
		{
			Agilent.Analytical.WS7890.Client.GC_ColumnInfo colInfo = new Agilent.Analytical.WS7890.Client.GC_ColumnInfo ();
			colInfo.CalibrationMode = m_calibmode;
			colInfo.CalculatedDiameter = m_calcdiameter * 1e-6;
			colInfo.NominalDiameter = m_nominaldiameter * 1e-6;
			colInfo.CalculatedLength = m_calclength * 0.01;
			colInfo.NominalLength = m_nominallength * 0.01;
			colInfo.CalibrationDateTime = m_caldatetime;
			tbCalStatus.Text = m_GC.GCColumns.SummarizeCalibration (colInfo);
		}

		private void btnCalReset_Click (object sender, System.EventArgs e)
		{
			m_calibmode = Agilent.Analytical.WS7890.Client.CalibrationModeID.ModeCalcLength; 
			m_calclength = m_nominallength;
			m_calcdiameter = m_nominaldiameter;			
			m_recalibrated = true;
			m_caldatetime = System.DateTime.Now.ToUniversalTime();
			UpdateCalibStatus();
		}
	}
}
