using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Specialized;
using System.IO.IsolatedStorage;


namespace Agilent.Analytical.GC7890
{
	/// <summary>
	/// Persistance object for Driver settings.
	/// </summary>
	public class DriverSettings : IDisposable
	{
		// Private constants
		const string m_XMLELEMENTROOT = "GC7890DriverSettings";
		const string m_XMLELEMENTSETTING = "Setting";
		const string m_XMLATTRIBUTESETTING = "Name";
		const string m_FILEPATHROOT = "GC7890";
		static TraceSource tsGC = new TraceSource("DS7890:", SourceLevels.Verbose);

		// Private Member variables
		private StringDictionary m_dictSettings = null;
		bool m_bSettingsModified = false;
		private bool m_bDisposed;
		private string m_strFullPath = null;
		private object m_objLock = new object();

		// constructor
		public DriverSettings(String FileName, String Path)
		{
			tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DriverSettings Constructor");
			try
			{
				IsolatedStorageFile isoFile = IsolatedStorageFile.GetMachineStoreForAssembly();
				
				String strValidatedPath = ValidatePath(Path);
				isoFile.CreateDirectory(strValidatedPath);


				string strCompleteFileSpec = ValidateFileName(FileName);
				m_strFullPath = strValidatedPath + strCompleteFileSpec;
				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "...FilePath to Create: {{{0}}}", m_strFullPath);

				// OpenOrCreate means a first run yields an empty file, which the reader treats as
				// having no settings.
				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(m_strFullPath, FileMode.OpenOrCreate, isoFile);
				if (isoStream != null)
				{
					// We should have a dictionary to contain our settings, but just in case..
					if (m_dictSettings == null)
						m_dictSettings = new StringDictionary();

					// Load all settings as XML from the file (if any)
					lock (m_objLock)
						DeserializeSettings(isoStream);

					// Since we just loaded, the data is not modified
					m_bSettingsModified = false;
					isoStream.Close();
					isoStream.Dispose();
				}
				isoFile.Dispose();
				isoFile.Close();
				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Exiting DriverSettings Constructor for {{{0}}}, having called all Disposes", m_strFullPath);
			}
			catch (Exception excpt)
			{
				// A failure here is logged and swallowed, so the object can be left with a null
				// dictionary and a path that may or may not be set; later calls then return
				// defaults or do nothing.
				tsGC.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DriverSettings Constructor Error: {0}", excpt.Message);
			}
		}

		#region Retrieval Methods
		/// <summary>
		/// Retrieves the given setting and converts to requested type;
		/// If not found or conversion fails, returns the default value.
		/// </summary>
		/// <param name="strSetting">Setting to retrieve</param>
		/// <param name="defaultValue">Used when setting not found</param>
		/// <param name="returnType">Type of the return value</param>
		/// <returns>Object cast from types (bool, double, float, long, int)</returns>
		public Object GetValue(String strSetting, Object defaultValue, Type returnType)
		{
			// Null only when the constructor failed before creating the dictionary.
			if (m_dictSettings == null)
				return (defaultValue);

			// read value from the dictionary and convert it
			string value = m_dictSettings[strSetting];
			// A key that was never stored and a missing file both end up here.
			if (value == null)
				return (defaultValue);

			try
			{
				// return the value that was passed in, converted to return type
				return Convert.ChangeType(value, returnType, NumberFormatInfo.InvariantInfo);
			}
			catch (Exception ex)
			{
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.GetValue: " + strSetting + " could not be converted to type (" + returnType + ").  Using defaults.");
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...GetValue Exception: " + ex.Message);

				// conversion attempt failed, return default value
				return (defaultValue);
			}
		}

		/// <summary>
		/// The target type comes from the default's runtime type, so a null default throws before
		/// any lookup; a default of 5 converts a stored "5.0" as Int32 and falls back to 5.
		/// </summary>
		public Object GetValue(String strSetting, Object defaultValue)
		{
			Type eType = defaultValue.GetType();

			return ((Object)GetValue(strSetting, defaultValue, eType));
		}
		/// <summary>
		/// Retrieves the given setting and converts to type T
		/// If not found or conversion fails, returns the default value.
		/// </summary>
		/// <typeparam name="T">struct</typeparam>
		/// <param name="strSetting">Setting to retrieve</param>
		/// <param name="defaultValue">Used when setting not found</param>
		/// <returns>Object cast from types (bool, double, float, long, int)</returns>
		public T GetValue<T>(String strSetting, T defaultValue) where T : struct
		{
			if (m_dictSettings == null)
				return (defaultValue);

			// read value from the dictionary and convert it
			string value = m_dictSettings[strSetting];
			if (value == null)
				return (defaultValue);

			try
			{
				// return the value that was passed in, converted to return type
				return (T)Convert.ChangeType(value, typeof(T), NumberFormatInfo.InvariantInfo);
			}
			catch (Exception ex)
			{
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.GetValue: " + strSetting + " could not be converted to type (" + typeof(T).ToString() + ").  Using defaults."); 
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...GetValue Exception: " + ex.Message);

				// conversion attempt failed, return default value
				return (defaultValue);
			}
		}

		#region Typed Wrappers
		/// <summary>
		/// With a null default this still returns the stored text, because the target type is
		/// passed in explicitly.
		/// </summary>
		public String GetString(String name, String defaultValue)
		{
			return ((string)GetValue(name, defaultValue, typeof(String)));
		}

		public bool GetBoolean(String name, bool defaultValue)
		{
			return ((bool)GetValue(name, defaultValue, typeof(Boolean)));
		}

		public int GetInt32(String name, int defaultValue)
		{
			return ((Int32)GetValue(name, defaultValue, typeof(Int32)));
		}

		public Int64 GetInt64(String name, Int64 defaultValue)
		{
			return ((Int64)GetValue(name, defaultValue, typeof(Int64)));
		}

		public float GetSingle(String name, float defaultValue)
		{
			return ((float)GetValue(name, defaultValue, typeof(float)));
		}

		public double GetDouble(String name, double defaultValue)
		{
			return ((double)GetValue(name, defaultValue, typeof(double)));
		}
		#endregion
		#endregion

		#region Modification Methods
		// returns all settings as string (one per line)
		public String GetSettings()
		{
			if (m_dictSettings == null)
				return (String.Empty);

			StringBuilder sbSettings = new StringBuilder();
			foreach (DictionaryEntry de in m_dictSettings)
				sbSettings.AppendLine((String)de.Key + ", " + (String)de.Value);

			return (sbSettings.ToString());
		}

		// replace a specific setting.
		public void SetValue(String setting, Object value)
		{
			// Any non-null value marks the settings modified, even when it equals the stored text.
			if (m_dictSettings == null)
				return;

			// StringDictionary keys are case-insensitive, so "Rate" and "rate" refer to one
			// setting.
			m_dictSettings[setting] = Convert.ToString(value, NumberFormatInfo.InvariantInfo);
			m_bSettingsModified = true;
		}

		public void SaveSettingsToFile()
		{
			tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DriverSettings.SaveSettingsToFile()");

			// Don't serialize if nothing has changed
			if (m_bSettingsModified == false)
				return;

			// The message box only warns; the code goes on to try the save, and that attempt fails
			// inside the catch.
			if (String.IsNullOrEmpty(m_strFullPath))
				MessageBox.Show("SaveSettingsToFile() has previously-saved m_strFullPath = Null or Empty", "Utility.DriverSettings Error");

			try
			{
				IsolatedStorageFile isoFile = IsolatedStorageFile.GetMachineStoreForAssembly();

				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "...Previously created FilePath we are Saving To: {{{0}}}", m_strFullPath);
				// FileMode.Create truncates the file, so an earlier, longer document leaves no
				// trailing text behind.
				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(m_strFullPath, FileMode.Create, FileAccess.Write, isoFile);
				if (isoStream != null)
				{
					lock (m_objLock)
						SerializeSettings(isoStream);

					isoStream.Close();
					isoStream.Dispose();
				}
				isoFile.Dispose();
				isoFile.Close();
				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Exiting DriverSettings.SaveSettingsToFile() for {{{0}}}, having called all Disposes", m_strFullPath);
			}
			catch (System.Exception excpt)
			{
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.SaveSettingsToFile Exception: " + excpt.Message);
			}
		}

		/// <summary>
		/// This changes m_strFullPath, so a later parameterless save writes to the new location.
		/// </summary>
		public void SaveSettingsToFile(String FileName, String Path)
		{
			tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DriverSettings.SaveSettingsToFile(FileName,Path)");

			// Don't serialize if nothing has changed
			if (m_bSettingsModified == false)
				return;

			try
			{
				IsolatedStorageFile isoFile = IsolatedStorageFile.GetMachineStoreForAssembly();

				String strValidatedPath = ValidatePath(Path);
				isoFile.CreateDirectory(strValidatedPath);

				string strCompleteFileSpec = ValidateFileName(FileName);
				m_strFullPath = strValidatedPath + strCompleteFileSpec;
				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "...FilePath to Create/Overwrite: {{{0}}}", m_strFullPath);

				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(m_strFullPath, FileMode.Create, FileAccess.Write, isoFile);
				if (isoStream != null)
				{
					lock (m_objLock)
						SerializeSettings(isoStream);

					isoStream.Close();
					isoStream.Dispose();
				}
				isoFile.Dispose();
				isoFile.Close();
				tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Exiting DriverSettings.SaveSettingsToFile(FileName,Path) for {{{0}}}, having called all Disposes", m_strFullPath);
			}
			catch (System.Exception excpt)
			{
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.SaveSettingsToFile Exception: " + excpt.Message);
			}
		}
	
		/// <summary>
		/// Close only marks the object disposed; it does not save pending changes.
		/// </summary>
		public void Close()
		{
			Dispose();
		}
		#endregion

		#region De/Serialization Methods
		/// <summary>
		/// This method expects the given memory stream's seek to be at the beginning
		/// </summary>
		/// <param name="isoStream">IsolatedStorageFileStream to read from.</param>
		private void DeserializeSettings(IsolatedStorageFileStream isoStream)
		{
			XmlTextReader xmlReader = null;
			try
			{
				xmlReader = new XmlTextReader(isoStream);
				// DTDs are prohibited and no resolver is set, so a stored file cannot pull in
				// external entities.
				xmlReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlReader.XmlResolver = null;
				while(xmlReader.Read())
				{
					if(xmlReader.NodeType == XmlNodeType.Element)
					{
						// Only Setting elements are read; the root name is not checked, so any
						// document with such elements loads.
						if(xmlReader.Name == m_XMLELEMENTSETTING)
						{
							// Retreive the one attribute, Name
							string attrName = xmlReader.GetAttribute(m_XMLATTRIBUTESETTING);
							// ReadString moves the reader past the text, so the next Read picks up
							// the following element.
							string value = xmlReader.ReadString();
						
							// A Setting without a Name attribute gives a null key, which throws
							// and ends the load with whatever was read so far; for duplicate names
							// the last one wins.
							m_dictSettings[attrName] = value;
						}
					}
				}
				xmlReader.Close();
			}
			catch(Exception excpt)
			{
				if (xmlReader != null)
					xmlReader.Close();
				// if this was a problem it's ok, we'll use the defaults..
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.DeserializeSettings: Error while deserializing from Isolated Storage - Ignoring.");
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...Exception: " + excpt.Message);
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...StackTrace: " + excpt.StackTrace);
			}
		}

		/// <summary>
		/// This method expects the given memory stream's seek to be at the beginning
		/// </summary>
		/// <param name="isoStream">IsolatedStorageFileStream to write to.</param>
		private void SerializeSettings(IsolatedStorageFileStream isoStream)
		{
			XmlTextWriter xmlWriter = null;
			try
			{
				// A null encoding writes UTF-8 with no declared encoding attribute.
				xmlWriter = new XmlTextWriter(isoStream, null);
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.Indentation = 2;
				xmlWriter.WriteStartDocument(true);

				xmlWriter.WriteStartElement(m_XMLELEMENTROOT);
				
				// Write all settings in the dictionary to the setting item
				foreach (DictionaryEntry de in m_dictSettings)
				{
					xmlWriter.WriteStartElement(m_XMLELEMENTSETTING);
					xmlWriter.WriteAttributeString(m_XMLATTRIBUTESETTING, (String)de.Key);

					xmlWriter.WriteString((String)de.Value);
					xmlWriter.WriteEndElement();
				}			
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();

				xmlWriter.Close();
				// The flag is cleared only after a complete write, so a failed save is tried again
				// on the next call.
				m_bSettingsModified = false;	// we saved the data
			}
			catch(Exception excpt)
			{
				if (xmlWriter != null)
					xmlWriter.Close();
				// A failure can leave the file truncated or half written, because Create has
				// already emptied it.
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "DriverSettings.SerializeSettings: Error while deserializing from Isolated Storage - Ignoring.");
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...Exception: " + excpt.Message);
				tsGC.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "...StackTrace: " + excpt.StackTrace);
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// An empty path puts the file directly in the root folder, for example "GC7890\"; a path
		/// such as "Oven" gives "GC7890\Oven\".
		/// </summary>
		private string ValidatePath(String path)
		{
			String strValidatedPath;

			// If we haven't been given a path, use the default.
			if (String.IsNullOrEmpty(path))
				strValidatedPath = m_FILEPATHROOT + System.IO.Path.DirectorySeparatorChar;
			else
				strValidatedPath = m_FILEPATHROOT + System.IO.Path.DirectorySeparatorChar + path + System.IO.Path.DirectorySeparatorChar;

			return (strValidatedPath);
		}

		/// <summary>
		/// The name is returned unchanged; null or empty is not rejected here.
		/// </summary>
		private string ValidateFileName(String FileName)
		{
			return (FileName);
		}

		public void Dispose()
		{
			tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "IDisposable's Dispose() called.");
			Dispose(true);
			tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "IDisposable's Dispose() finished.");
		}

		/// <summary>
		/// There are no unmanaged resources; this only records that the object was disposed and
		/// does not block further use.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Dispose({0}) is called", disposing);

			if (m_bDisposed)
			{
				tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Dispose({0}) exiting; already disposed", disposing);
				return;
			}
			m_bDisposed = true;
		}
		#endregion

	}
}
