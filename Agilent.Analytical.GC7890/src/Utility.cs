/*
 * Static helpers shared by the method and configuration editors. Switches read from the assembly's
 * config file gate a few WinForms layout tweaks. Ramp programs are timed, sampled, bounded and
 * converted to and from comma-separated text. Service objects are serialized to XML under the
 * service binding's namespace, and they are compared member by member through reflection, with an
 * optional readable report of the differences. Signal numbers are turned into chromatogram trace
 * descriptions, using the oven ramp for the run time. The shared static state is the trace source
 * and the saved model name, and SetSavedModelNumber must set that name before the model checks
 * report anything but the default.
 */
using System;
using System.Globalization;
using System.Text;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Wintellect.PowerCollections;
using System.Diagnostics.CodeAnalysis;

using Agilent.Analytical.WS7890.Client;
using static Agilent.Analytical.UIShared.Units;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.RemoteConfig.Control;
using Agilent.Analytical.GC7890.DataHelper;


namespace Agilent.Analytical.GC7890
{
    public static class Utility
    {
        /// <summary>
        /// Upper bound, in the ramp's time units, that TotalRampTime returns. Totals that are zero,
        /// negative or larger than this are replaced by this value.
        /// </summary>
        public static readonly double MaxRunTime = 999.99;
        public static readonly string HighestKnownWsdlVersion = "2008-12-12";
        /// <summary>
        /// Shared trace source for every diagnostic message in this class. It is created at Verbose
        /// level, so even the step-by-step GetSignalInfo messages pass the source's own filter.
        /// </summary>
        public static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Verbose);
        /// <summary>
        /// Model name read by Is7820 and GCModelNumberEnum. It holds the default model text until
        /// SetSavedModelNumber replaces it.
        /// </summary>
        private static String m_SavedModelNumber = u18N.DEFAULT_MODEL_NAME;
        /// <summary>
        /// Taken from the WebServiceBinding attribute on the generated client proxy class. Every
        /// XmlSerializer here uses it as the default namespace, so the XML written and read matches
        /// the service's element namespace.
        /// </summary>
        public static readonly string GC7890WSNamespace =
                ((System.Web.Services.WebServiceBindingAttribute)typeof(Agilent.Analytical.WS7890.Client.GCDevice).GetCustomAttributes(typeof(System.Web.Services.WebServiceBindingAttribute), false)[0]).Namespace;
        /// <summary>
        /// Reflection flags for public instance fields and properties. GetField and GetProperty let
        /// a single InvokeMember call read a member whichever kind it is; AreEqual and ShowObject
        /// rely on this when they walk an object.
        /// </summary>
        private static System.Reflection.BindingFlags m_look = System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty;

        /// <summary>
        /// Index of the extended window style, passed to GetWindowLong and SetWindowLong.
        /// </summary>
        private const uint GWL_EXSTYLE = 0xFFFFFFEC;
        /// <summary>
        /// Extended style bit that FixControlMessageHandling adds to a control.
        /// </summary>
        private const uint WS_EX_CONTROLPARENT = 0x00010000;

        [DllImport("user32.dll")]
        private static extern UInt32 GetWindowLong(IntPtr hWnd, UInt32 nIndex);
        [DllImport("user32.dll")]
        private static extern UInt32 SetWindowLong(IntPtr hWnd, UInt32 nIndex, UInt32 nValue);


#region AppSettings
        /// <summary>
        /// Key names of appSettings entries, read through GetConfigSetting. The string value, not
        /// the constant's name, is what is looked up in the file, so changing a value changes which
        /// entry is read.
        /// </summary>
        public const string AppSetting_ColDBPath = "ColDBPath";
        public const string AppSetting_ConfigEditors = "ConfigEditors";
        public const string AppSetting_DontUsePFV = "DontUsePFC";
        public const string AppSetting_EditConfig = "EditConfig";
        public const string AppSetting_Editors = "Editors";
        public const string AppSetting_Audit = "FullAudit";
        public const string AppSetting_HideOverlap = "HideOverlap";
        public const string AppSetting_NoDual = "NoDualInjection";
        public const string AppSetting_NoEditorActuals = "NoEditorActuals";
        public const string AppSetting_ShowConsistencyCheck = "ShowConsistencyCheck";
        public const string AppSetting_HideGraph = "HideGraph";
        public const string AppSetting_EditInjectionSource = "SourcesInMethod";
        public const string AppSetting_TrackEdits = "TrackEdits";
        public const string AppSetting_UseControlParent = "UseControlParent";
        public const string AppSetting_UseTabReorder = "UseTabReorder";
        public const string AppSetting_ShowGraphMessages = "ShowGraphMessages";
        public const string AppSetting_AllowInconsistentMethodDownload = "AllowInconsistentMethodDownload";
        public const string AppSetting_ExcludeColumnsValvesFromMethRes = "ExcludeColumnsValvesFromMethRes";
        public const string AppSetting_EnablePretreatment = "EnablePretreatment";
        public const string AppSetting_ConfigUISize = "ConfigUISize";
        public const string AppSetting_MethodUISize = "MethodUISize";
        public const string AppSetting_StatusBKG = "StatusBKG";
        public const string AppSetting_StatusFRG = "StatusFRG";
        public const string AppSetting_StatusHIL = "StatusHIL";
        public const string AppSetting_ShowDriverState = "ShowDriverState";
        public const string AppSetting_HideTabException = "HideTabException";
        public const string AppSetting_FWRevision = "FWRevision";
        public const string AppSetting_TabSwitchDelay = "TabSwitchDelay";
        public const string AppSetting_NoInitialMethodClean = "NoInitialMethodClean";
#endregion AppSettings


#region FormatingStuff

        /// <summary>
        /// Does nothing unless the UseControlParent switch is true.
        /// </summary>
        public static void FixControlMessageHandling(Control ctrl)
        {
            if (!GetConfigSetting<bool>(AppSetting_UseControlParent, false))
                return;
            // Reads the current extended style and ORs the new bit into it, so the other style
            // bits are kept. Reading Handle makes WinForms create the window handle if it does not
            // exist yet.
            SetWindowLong(ctrl.Handle, GWL_EXSTYLE, WS_EX_CONTROLPARENT | GetWindowLong(ctrl.Handle, GWL_EXSTYLE));
        }

        /// <summary>
        /// Sizes the grid so that its height ends just below the last row.
        /// </summary>
        public static void RollupDGV(DataGridView dgv)
        {
            // This code will resize the DGV if the last row isn't the largest row in the sheet.
            // It's a quick fix until the DGV resizes appropriately all the time...

            if (dgv.RowCount <= 0)
                return;

            // The display rectangle of the last row. When that row is not shown, the rectangle has
            // a Bottom of 0 and the grid is left alone.
            Rectangle rowBound = dgv.GetRowDisplayRectangle(dgv.RowCount - 1, false);

            if (rowBound.Bottom > 0)
            {
                // MinimumSize is lowered or raised first. Otherwise a larger old minimum would
                // clamp the Height set on the next line back up. The two extra pixels leave room
                // below the last row's border.
                dgv.MinimumSize = new Size(dgv.MinimumSize.Width, rowBound.Bottom + 2);
                dgv.Height = rowBound.Bottom + 2;
            }
        }


        #region HACK to SORT Controls by TabOrder
        /// <summary>
        /// This HOPEFULLY will only be a temporary fix... if the UI redoes the tabbing/layout for each tab, this incantation can go away..
        /// FORM TAB INDEX MUTILATOR
        /// This class utility can be used to reset the TabIndex Property of all controls
        /// on a control or form.
        /// Usage automatically recurses and reorganizes the tabindexes.
        /// ReorderControls( this.Controls[0] );
        /// </summary>
        /// <param name="container"></param>
        public static void ReorderControls(Control container)
        {
            // Reordering is off unless the UseTabReorder switch is set.
            if (!GetConfigSetting<bool>(AppSetting_UseTabReorder, false))
                return;

            try {
                // Layout is suspended while controls are removed and re-added. ResumeLayout sits
                // outside the try, so layout resumes even when the reorder throws and the
                // exception is swallowed.
                container.SuspendLayout();
                DoReorderControls(container);
            } catch (Exception) { }
            container.ResumeLayout(true);
        }

        /// <summary>
        /// Recurses into every child that has children, so a whole tree is reordered from one call.
        /// </summary>
        private static void DoReorderControls(Control container)
        {
            // A read-only Controls collection cannot be cleared and refilled. Only its children
            // are visited.
            if (container.Controls.IsReadOnly)
            {
                foreach (Control c in container.Controls)
                    if (c.HasChildren)
                        DoReorderControls(c);

            }
            else
            {
                // Sorted by TabIndex; controls sharing a TabIndex are kept side by side, ordered
                // by CompareControls.
                OrderedMultiDictionary<int, Control> controlMap = new OrderedMultiDictionary<int, Control>(false, CompareTabIndices, CompareControls);
                foreach (Control c in container.Controls)
                {
                    // Children are reordered before this level is rebuilt, so each subtree is
                    // already sorted when its parent re-adds it.
                    controlMap.Add(c.TabIndex, c);
                    if ( c.HasChildren )
                        DoReorderControls(c);
                }
                // Clearing and re-adding makes the collection order follow TabIndex. For example,
                // tab indexes 2, 0, 1 are re-added as 0, 1, 2.
                container.Controls.Clear();
                foreach (KeyValuePair<int, Control> k in controlMap.KeyValuePairs)
                    container.Controls.Add(k.Value);
            }
        }

        /// <summary>
        /// Key comparer for the tab-order map: ascending TabIndex.
        /// </summary>
        private static Int32 CompareTabIndices(Int32 idx1, Int32 idx2)
        {
            return idx1 - idx2;
        }

        /// <summary>
        /// Tie-breaker for controls with the same TabIndex. It is based on hash codes, so the order
        /// among ties carries no meaning.
        /// </summary>
        private static Int32 CompareControls(Control ctl1, Control ctl2)
        {
            return ctl1.GetHashCode() - ctl2.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Acts only when editing is being turned off; a true argument returns at once and
        /// re-enables nothing.
        /// </summary>
        public static void DoEnableEditing(Control container, bool bEnabled)
        {
            if (bEnabled)
                return;
            try {
                // Grids get programmatic-only editing instead of Enabled = false. Containers are
                // recursed into, and every other leaf control is disabled.
                foreach (Control c in container.Controls)
                {
                    if (c is DataGridView)
                    {
                        if (!bEnabled)
                            (c as DataGridView).EditMode = DataGridViewEditMode.EditProgrammatically;
                    }
                    else
                    if (c.HasChildren)
                        DoEnableEditing(c, bEnabled);
                    else
                        c.Enabled = bEnabled;
                }
            } catch (Exception e) {
                // Failures are only traced; controls handled before the exception stay changed.
                tsGC.TraceEvent(TraceEventType.Information, 1, "Setting Container {{{0}}} Enabled = {{{1}}} failed with error {{{2}}}", container.Name, bEnabled, e.Message);
            }
        }
        #endregion FormatingStuff


#region RampUtilities
        /// <summary>
        /// Adds the initial hold, then for each segment its hold plus the time to travel from the
        /// previous value to its target at its rate. For example, a hold of 2, an initial value of
        /// 50 and one segment at rate 10 to 150 with hold 5 give 2 + 5 + 100/10 = 17.
        /// </summary>
        public static Double TotalRampTime(RampControl rc)
        {
            Double dRC = rc.InitialHoldTime;

            if (rc.Ramp != null)
            {
                Double dStart = rc.InitialValue;

                foreach (RampSpec rs in rc.Ramp)
                {
                    // A segment with a zero or negative rate ends the program. It and every later
                    // segment are ignored, which also avoids dividing by zero.
                    if (rs.Rate <= 0)
                        break;
                    Double dNext = rs.Next;
                    // Math.Abs lets a falling segment count the same time as a rising one of the
                    // same size.
                    dRC += rs.HoldTime + Math.Abs(dNext - dStart) / rs.Rate;
                    dStart = dNext;
                }
            }
            // An empty program with no hold time totals 0, and that is reported as MaxRunTime, not
            // 0.
            if ((dRC <= 0) || (dRC > MaxRunTime))
                dRC = MaxRunTime;
            return dRC;
        }

        /// <summary>
        /// Walks the same timeline as TotalRampTime and returns the value at atTime. Before the
        /// initial hold ends, the initial value is returned; after the last segment, the last
        /// target is returned.
        /// </summary>
        public static Double RampValue(RampControl rc, Double atTime)
        {
            Double dRV = rc.InitialValue;
            Double dStart = rc.InitialHoldTime;

            if (atTime > dStart)
            {
                if (rc.Ramp != null)
                {
                    foreach (RampSpec rs in rc.Ramp)
                    {
                        // dPrev is the value at the start of this segment, and dStart is advanced
                        // to the moment the segment reaches its target.
                        Double dPrev = dRV;
                        if (rs.Rate <= 0)
                            break;

                        dRV = rs.Next;
                        dStart += Math.Abs(dRV - dPrev) / rs.Rate;
                        // atTime falls inside the rising or falling part. The value is found by
                        // going back from the target by rate × time left. With the example in
                        // TotalRampTime and atTime 7: the segment ends at 2 + 10 = 12, so the
                        // value is 150 − 10 × (12 − 7) = 100.
                        if ( atTime < dStart )
                        {
                            if (dRV >= dPrev)
                                dRV -= rs.Rate * (dStart - atTime);
                            else
                                dRV += rs.Rate * (dStart - atTime);
                            break;
                        }
                        // After the climb comes the segment's hold. A time inside the hold returns
                        // the segment's target; for example, atTime 14 returns 150 because the
                        // hold lasts until 17.
                        dStart += rs.HoldTime;
                        if (atTime <= dStart)
                            break;
                    }
                }
            }
            return dRV;
        }

        /// <summary>
        /// Largest value the program reaches: the initial value and every segment target. The
        /// post-run value counts only when includePostrun is true. Segments after a zero rate are
        /// still counted here, unlike in the time calculations.
        /// </summary>
        public static Double MaxRampValue(RampControl rc, Boolean includePostrun)
        {
            Double dMRV = rc.InitialValue;
            if (includePostrun && rc.PostRunValue > dMRV)
                dMRV = rc.PostRunValue;

            if (rc.Ramp != null)
            {
                foreach (RampSpec rs in rc.Ramp)
                {
                    if (rs.Next > dMRV)
                        dMRV = rs.Next;
                }
            }
            return dMRV;
        }

        /// <summary>
        /// Mirror of MaxRampValue: the smallest of the initial value, the segment targets and, on
        /// request, the post-run value.
        /// </summary>
        public static Double MinRampValue(RampControl rc, Boolean includePostrun)
        {
            Double dMRV = rc.InitialValue;
            if (includePostrun && rc.PostRunValue < dMRV)
                dMRV = rc.PostRunValue;

            if (rc.Ramp != null)
            {
                foreach (RampSpec rs in rc.Ramp)
                {
                    if (rs.Next < dMRV)
                        dMRV = rs.Next;
                }
            }
            return dMRV;
        }

        /// <summary>
        /// Parses into a new RampControl. Text that does not parse leaves it as freshly
        /// constructed.
        /// </summary>
        public static RampControl StringToRamp(String s)
        {
            RampControl rc = new RampControl();
            return StringToRamp(s, ref rc);
        }

        /// <summary>
        /// The text holds groups of three numbers. The first group is post-run value, initial
        /// value, initial hold; each later group is rate, target, hold for one segment. For
        /// example, "0,50,2,10,150,5" gives post-run 0, initial 50, hold 2 and one segment of rate
        /// 10 to 150 holding 5.
        /// </summary>
        public static RampControl StringToRamp(String s, ref RampControl rc)
        {
            try
            {
                // Null or empty text, or a null rc, returns rc untouched. Otherwise the passed
                // object itself is filled in and returned.
                if (!String.IsNullOrEmpty(s) && (rc != null))
                {
                    String[] words = s.Split(',');
                    if (words.Length >= 3)
                    {
                        // One RampSpec per group after the first, preallocated so each slot holds
                        // an instance. Six words give 6/3 − 1 = 1 segment.
                        rc.Ramp = NewArray<RampSpec>(words.Length / 3 - 1);
                        for (Int32 i = 0; i < words.Length; i += 3)
                        {
                            RampSpec r = MakeRampSegment(words[i], words[i + 1], words[i + 2]);
                            if (i == 0)
                            {
                                // The first group reuses MakeRampSegment's three slots: Rate
                                // carries the post-run value, Next the initial value and HoldTime
                                // the initial hold.
                                rc.PostRunValue = r.Rate;
                                rc.InitialValue = r.Next;
                                rc.InitialHoldTime = r.HoldTime;
                            }
                            else
                                rc.Ramp[i / 3 - 1] = r;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while parsing is swallowed, and rc is returned as filled so far.
                ;
            }
            return rc;
        }

        /// <summary>
        /// The three strings are read with the invariant culture; each one that does not parse
        /// becomes 0.
        /// </summary>
        public static RampSpec MakeRampSegment(String p1, String p2, String p3)
        {
            return new RampSpec { Rate = Utility.TryParseDefaultInvariant(p1, 0), Next = Utility.TryParseDefaultInvariant(p2, 0), HoldTime = Utility.TryParseDefaultInvariant(p3, 0) };
        }

        /// <summary>
        /// Writes the same layout that StringToRamp reads, with the invariant culture, so the
        /// decimal separator is always '.' and the text parses back the same on any locale. A null
        /// rc gives an empty string.
        /// </summary>
        public static String RampToString(RampControl rc)
        {
            StringBuilder sb = new StringBuilder();
            if (rc != null)
            {
                sb.AppendFormat(NumberFormatInfo.InvariantInfo, "{0},{1},{2}", rc.PostRunValue, rc.InitialValue, rc.InitialHoldTime);
                if (rc.Ramp != null)
                {
                    foreach (RampSpec rs in rc.Ramp)
                    {
                        sb.AppendFormat(NumberFormatInfo.InvariantInfo, ",{0},{1},{2}", rs.Rate, rs.Next, rs.HoldTime);
                    }
                }
            }
            return sb.ToString();
        }
#endregion RampUtilities

        /// <summary>
        /// True for both constant-flow modes, with or without the low pressure limit; every other
        /// mode is treated as not flow-controlled.
        /// </summary>
        public static bool IsFlowControl(ColumnFlowModeEnum mode)
        {
            return (ColumnFlowModeEnum.ConstantFlow == mode) || (ColumnFlowModeEnum.ConstantFlowWithLowPressureLimit == mode);
        }


#region XML

        /// <summary>
        /// Returns an empty string for null. Otherwise the XML text is decoded as UTF-8.
        /// </summary>
        public static String PutToXml(Object obj)
        {
            if (obj == null)
                return String.Empty;
            MemoryStream ms = new MemoryStream();
            new XmlSerializer(obj.GetType(), GC7890WSNamespace).Serialize(ms, obj);
            // GetBuffer returns the whole internal buffer, which can be longer than the data, so
            // only ms.Length bytes are decoded.
            return Encoding.UTF8.GetString(ms.GetBuffer(), 0, (Int32)ms.Length);
        }


        /// <summary>
        /// Inverse of PutToXml under the same namespace. Empty or null text yields default(T) for
        /// value types and a new T() for reference types, never null.
        /// </summary>
        public static T GetFromXml<T>(String xmlObject)
            where T : new()
        {
            if (String.IsNullOrEmpty(xmlObject))
                return default(T) != null ? default(T) : new T();
            else
                return (T)new XmlSerializer(typeof(T), GC7890WSNamespace).Deserialize(XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(xmlObject))));
        }


        /// <summary>
        /// Like PutToXml but returns a read-only XPath document; null in gives null out.
        /// </summary>
        public static IXPathNavigable PutToXPath(Object obj)
        {
            if (obj == null)
                return null;
            MemoryStream ms = new MemoryStream();
            new XmlSerializer(obj.GetType(), GC7890WSNamespace).Serialize(ms, obj);
            // The stream is rewound so XPathDocument reads the XML just written instead of
            // starting at its end.
            ms.Position = 0;
            return new XPathDocument(ms);
        }


        /// <summary>
        /// Inverse of PutToXPath. A null document yields default(T) for value types and a new T()
        /// for reference types.
        /// </summary>
        public static T GetFromXPath<T>(IXPathNavigable doc)
            where T : new()
        {
            if ((doc == null) || (doc == null))
                return default(T) != null ? default(T) : new T();
            else
                return (T)new XmlSerializer(typeof(T), GC7890WSNamespace).Deserialize(doc.CreateNavigator().ReadSubtree());
        }


        /// <summary>
        /// Loads the whole file into memory before the reader is closed. DTDs are ignored and no
        /// external resolver is used, so no external entities or schemas are fetched.
        /// </summary>
        public static IXPathNavigable GetXPathFromFile(String filepath)
        {
            StreamReader sr = new StreamReader(filepath);
            XPathDocument xp = new XPathDocument(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
            sr.Close();
            return xp;
        }


        /// <summary>
        /// Writes the navigator's subtree to the file, replacing any existing content. Close
        /// flushes the writer.
        /// </summary>
        public static void PutXPathToFile(IXPathNavigable doc, String filepath)
        {
            XmlWriter writer = XmlWriter.Create(filepath);
            doc.CreateNavigator().WriteSubtree(writer);
            writer.Close();
        }
#endregion XML




        /// <summary>
        /// Deep comparison used by the editors. A null counts as equal to an "empty" value,
        /// floating-point values are compared at single precision, and other objects are compared
        /// member by member. The first difference found ends the walk.
        /// </summary>
        public static bool AreEqual(Object o1, Object o2)
        {
            bool bEQ = true;

            if (o1 == o2)   // either both are null, or they are the identical reference
                return true;
            // Null against a value: equal only when the value is empty by IsEmptyObject, so null
            // and "" or null and an empty array compare equal.
            if (o1 == null)
                return IsEmptyObject(o2);
            if (o2 == null)
                return IsEmptyObject(o1);
            // Types must match exactly; a derived instance never equals its base type.
            if (o1.GetType() != o2.GetType())
                return false;

            Type tThis = o1.GetType();

            // Collections are tested before any other case. Equal counts are required, then items
            // are compared pairwise in enumeration order. Strings do not implement ICollection, so
            // they reach the string case below.
            ICollection c1 = o1 as ICollection;
            if (c1 != null)
            {
                ICollection c2 = o2 as ICollection;
                int iCount = c1.Count;
                bEQ = iCount == c2.Count;
                if (bEQ)
                {
                    IEnumerator e1 = c1.GetEnumerator();
                    IEnumerator e2 = c2.GetEnumerator();
                    while (e1.MoveNext() && e2.MoveNext())
                    {
                        bEQ = AreEqual(e1.Current, e2.Current);
                        if (!bEQ)
                            break;
                    }
                }
            }
            else
            if (tThis == typeof(Double))
            {
                // Both doubles are narrowed to Single before Equals, so differences below single
                // precision vanish. For example, 0.1 and 0.1 + 1e-12 compare equal.
                Single sSingle = (Single)(Double)o1;
                bEQ = sSingle.Equals((Single)(Double)o2);
            }
            else
            if (tThis == typeof(Single))
            {
                bEQ = ( (Single)o1).Equals((Single)o2);
            }
            else
            if (tThis.IsEnum)
            {
                // Enum values go through CompareEnums so that placeholder states match their Off
                // value.
                bEQ = CompareEnums(o1, o2);
            }
            else
            if (tThis.IsValueType)
            {
                bEQ = o1.Equals(o2);
            }
            else
            if (tThis == typeof(String))
            {
                bEQ = (String)o1 == (String)o2;
            }
            else
            if (tThis == typeof(Object))
            {
                // Two plain Object instances are always equal, since they have no members to
                // compare.
                bEQ = true;
            }
            else
            {
                // Any other reference type: every public instance field and property is compared
                // recursively. Members marked XmlIgnore and indexed properties are skipped, so
                // only what the serializer writes takes part.
                foreach (MemberInfo m in tThis.FindMembers(MemberTypes.Field | MemberTypes.Property, m_look, null, null))
                {
                    if (!Attribute.IsDefined(m, typeof(XmlIgnoreAttribute)))
                    {
                        PropertyInfo pi = m as PropertyInfo;
                        if (pi == null || IsNullOrEmpty(pi.GetIndexParameters()))
                        {
                            try
                            {
                                Object o11 = tThis.InvokeMember(m.Name, m_look, null, o1, null);
                                Object o21 = tThis.InvokeMember(m.Name, m_look, null, o2, null);
                                bEQ = AreEqual(o11, o21);
                                if (!bEQ)
                                    break;
                            }
                            catch (MissingMemberException) { throw; }
                        }
                    }
                }
            }
            return bEQ;
        }


        /// <summary>
        /// Null, an empty string, an empty collection, or an object equal to a new instance made
        /// with its parameterless constructor all count as empty.
        /// </summary>
        private static bool IsEmptyObject(Object o)
        {
            if (o == null)
                return true;
            Type t = o.GetType();
            if (t == typeof(String))
                return (String)o == String.Empty;

            ICollection c = o as ICollection;
            if (c != null)
                return c.Count == 0;

            try
            {
                // Types without a parameterless constructor throw here and are reported as not
                // empty.
                return Utility.AreEqual(o, Activator.CreateInstance(t));
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same rules as the two-argument AreEqual, except that Single goes through the general
        /// simple-value branch. Instead of stopping at the first difference, it collects one line
        /// per difference, each prefixed with the member path.
        /// </summary>
        public static bool AreEqual(Object o1, Object o2, out String explanation)
        {
            bool bEQ = true;
            explanation = String.Empty;

            // Child explanations are split on CRLF so each line can get its own prefix; empty
            // pieces are dropped.
            String[] NEWLINES = new String[] { "\r\n" };

            if (o1 == o2)   // either both are null, or they are the identical reference
                return true;
            // From the viewpoint of o1 as old and o2 as new, a non-empty object appearing or
            // disappearing is reported by its type name.
            if (o1 == null)
            {
                bEQ = IsEmptyObject(o2);
                if (!bEQ)
                    explanation = o2.GetType().ToString() + " has been added";
                return bEQ;
            }
            if (o2 == null)
            {
                bEQ = IsEmptyObject(o1);
                if (!bEQ)
                    explanation = o1.GetType().ToString() + " has been deleted";
                return bEQ;
            }
            if (o1.GetType() != o2.GetType())
            {
                explanation = String.Format("{2}Different types: {0} {1}", ShowObject(o1), ShowObject(o2), Environment.NewLine);
                return false;
            }

            StringBuilder sb = new StringBuilder();

            Type tThis = o1.GetType();

            ICollection c1 = o1 as ICollection;
            // Primitives, enums and DateTime are compared directly. The report line uses
            // ShowObject, which adds a leading space, for example "changed from  50 to  60".
            if (IsSimpleValued(tThis))
            {
                if (tThis == typeof(Double))
                {
                    bEQ = ((Single)(Double)o1).Equals((Single)(Double)o2);
                }
                else
                if (tThis.IsEnum)
                {
                    bEQ = CompareEnums(o1, o2);
                }
                else
                {
                    bEQ = o1.Equals(o2);
                }
                if (!bEQ)
                    sb.AppendFormat("changed from {0} to {1}", ShowObject(o1), ShowObject(o2));
            }
            else
            if (tThis == typeof(String))
            {
                bEQ = (String)o1 == (String)o2;
                if (!bEQ)
                    sb.AppendFormat("changed from \"{0}\" to \"{1}\"", ShowObject(o1), ShowObject(o2));
            }
            else
            if (c1  != null)
            {
                ICollection c2 = o2 as ICollection;
                int iCount = c1.Count;
                bEQ = iCount == c2.Count;
                if (!bEQ)
                    sb.AppendFormat("{1}Different array lengths: {0}", tThis.ToString(), Environment.NewLine);
                else
                {
                    IEnumerator e1 = c1.GetEnumerator();
                    IEnumerator e2 = c2.GetEnumerator();
                    int idx = 0;
                    // Items are all compared even after a mismatch; &= keeps the result false once
                    // any pair differs. Lines are prefixed with the type name and index, for
                    // example "RampSpec[][0]: Rate: changed from  10 to  20".
                    while (e1.MoveNext() && e2.MoveNext())
                    {
                        bEQ &= AreEqual(e1.Current, e2.Current, out explanation );
                        if (explanation != String.Empty)
                        {
                            String[] arr3 = explanation.Split(NEWLINES, StringSplitOptions.RemoveEmptyEntries);
                            foreach (String s in arr3)
                            {
                                String s2 = String.Format("{0}[{1}]: {2}", tThis.Name, idx.ToString(), s);
                                sb.AppendLine(s2);
                            }
                        }
                        idx++;
                    }
                }
            }
            else
            if (tThis == typeof(Object))
            {
                bEQ = true;
            }
            else
            {
                foreach (MemberInfo m in tThis.FindMembers(MemberTypes.Field | MemberTypes.Property, m_look, null, null))
                {
                    if (!Attribute.IsDefined(m, typeof(XmlIgnoreAttribute)))
                    {
                        PropertyInfo pi = m as PropertyInfo;
                        if (pi == null || IsNullOrEmpty(pi.GetIndexParameters()))
                        {
                            try
                            {
                                Object o11 = tThis.InvokeMember(m.Name, m_look, null, o1, null);
                                Object o21 = tThis.InvokeMember(m.Name, m_look, null, o2, null);
                                String s;
                                // Each differing member adds its own lines prefixed with its name,
                                // so nested differences read as a path such as "Oven: Temperature:
                                // changed from …".
                                bEQ &= AreEqual(o11, o21, out s);
                                if (s != String.Empty)
                                {
                                    String s3 = m.Name;
                                    String[] arr3 = s.Split(NEWLINES, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (String ss in arr3)
                                    {
                                        sb.AppendLine(s3 + ": " + ss);
                                    }
                                }
                            }
                            catch (MissingMemberException) { throw; }
                        }
                    }
                }
            }
            // The report built here replaces whatever explanation a collection item left behind.
            explanation = sb.ToString();
            return bEQ;
        }

        /// <summary>
        /// The placeholder states NotLoaded and Ignore are mapped to Off before comparing, so an
        /// unloaded or ignored setting equals an Off one.
        /// </summary>
        private static bool CompareEnums(Object o1, Object o2)
        {
            Type t = o1.GetType();
            if (t == typeof(OnOffState))
            {
                if ((OnOffState)o1 == OnOffState.NotLoaded)
                    o1 = OnOffState.Off;
                if ((OnOffState)o2 == OnOffState.NotLoaded)
                    o2 = OnOffState.Off;
            }
            else
            if (t == typeof(DetectorMethodSetpointsState))
            {
                if ((DetectorMethodSetpointsState)o1 == DetectorMethodSetpointsState.Ignore)
                    o1 = DetectorMethodSetpointsState.Off;
                if ((DetectorMethodSetpointsState)o2 == DetectorMethodSetpointsState.Ignore)
                    o2 = DetectorMethodSetpointsState.Off;
            }

            return o1.Equals(o2);
        }

        /// <summary>
        /// Null yields false; HasSimpleValuedMembers relies on this when GetElementType returns
        /// null for a type that is not an array.
        /// </summary>
        static private bool IsSimpleValued(Type t)
        {
            return t == null ? false : t.IsPrimitive || t.IsEnum || t == typeof(DateTime);
        }

        /// <summary>
        /// True for a closed generic with a single simple type argument, such as a list of ints, or
        /// for an array of simple elements. ShowObject then prints the items inline.
        /// </summary>
        static private bool HasSimpleValuedMembers(Type t)
        {
            if (t.IsGenericType && !t.IsGenericTypeDefinition)
            {
                // a closed generic
                Type[] args = t.GetGenericArguments();
                return args.Length == 1 && IsSimpleValued(args[0]);
            }
            else
                return IsSimpleValued(t.GetElementType());
        }


        /// <summary>
        /// Renders a value as text for the difference reports. Every value starts with a space;
        /// null shows as " &lt;EMPTY&gt;", and a plain Object or an object without readable members
        /// shows as an empty string.
        /// </summary>
        public static String ShowObject(Object o1)
        {
            if (o1 == null)
                return " <EMPTY>";

            StringBuilder sb = new StringBuilder();

            Type t = o1.GetType();

            ICollection c1 = o1 as ICollection;

            if (IsSimpleValued(t))
                sb.AppendFormat(" {0}", o1);
            else
            if (t == typeof(String))
                sb.AppendFormat(" \"{0}\"", o1);
            else
            if (c1 != null)
            {
                // A collection of simple values prints as its count followed by the items, for
                // example "[3]: 1 2 3". Otherwise each non-empty item is rendered recursively
                // behind its index.
                bool ContainsSimpleTypes = HasSimpleValuedMembers(t);

                if (ContainsSimpleTypes)
                    sb.AppendFormat("[{0}]:", c1.Count);
                IEnumerator e1 = c1.GetEnumerator();
                int idx = 0;
                while (e1.MoveNext())
                {
                    if (ContainsSimpleTypes)
                        sb.Append(" " + e1.Current.ToString());
                    else
                    {
                        String s1 = ShowObject(e1.Current);
                        if (s1 != String.Empty)
                            sb.AppendFormat(" [{0}] {1}", idx.ToString(), s1);
                    }
                    idx++;
                }
            }
            else
            if (t != typeof(Object))
            {
                // Objects print one "Name: value" line per public field or property, skipping
                // XmlIgnore members and indexers, the same set AreEqual compares.
                foreach (MemberInfo m in t.FindMembers(MemberTypes.Field | MemberTypes.Property, m_look, null, null))
                {
                    if (!Attribute.IsDefined(m, typeof(XmlIgnoreAttribute)))
                    {
                        PropertyInfo pi = m as PropertyInfo;
                        if (pi == null || IsNullOrEmpty(pi.GetIndexParameters()))
                        {
                            Object obj = t.InvokeMember(m.Name, m_look, null, o1, null);
                            String s = ShowObject(obj);
                            if (s != String.Empty)
                                sb.AppendLine(m.Name + ":" + s);
                        }
                    }
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// Parses with the current thread's culture, so the same text can read differently across
        /// locales. Unparsable text gives defaultValue.
        /// </summary>
        public static double TryParseDefault(string s, double defaultValue)
        {
            double num;
            if (!double.TryParse(s, out num))
                num = defaultValue;

            return num;
        }


        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Float: sign, '.' decimal point,
        /// exponent and surrounding spaces are accepted, but thousands separators are not.
        /// </summary>
        public static double TryParseDefaultInvariant(string s, double defaultValue)
        {
            double num;
            if (!double.TryParse(s, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out num))
                num = defaultValue;

            return num;
        }


        /// <summary>
        /// Integer parse with the current culture; text that fails, including text that overflows
        /// an int, gives defaultValue.
        /// </summary>
        public static int TryParseDefault(string s, int defaultValue)
        {
            int num;
            if (!int.TryParse(s, out num))
                num = defaultValue;

            return num;
        }




        /// <summary>
        /// Fills in the trace description and the run information for a 1-based signal number.
        /// Either ref argument may be null to skip that part. On the failure paths the description
        /// is set to null and the run information is marked not acquired, with a run time of 0, or
        /// of the computed run time when only the signal entry is missing.
        /// </summary>
        public static void GetSignalInfo(int iSigNum, GCContextualMethod superMethod, ref ChromTraceInfoHelper objChromTraceInfo, ref ChromTraceRunInfoHelper objChromTraceRunInfo)
        {
            // A null ref argument means the caller does not want that half; these flags guard
            // every later write to it.
            bool GetBasics      = (null != objChromTraceInfo);
            bool GetTimeInfo    = (null != objChromTraceRunInfo);

            bool ACQ = true;
            bool bIntegrable = true;
            String traceName = u18N.SIG_OTHER;
            String signalID;
            String yAxisTitle = u18N.SIG_UNITS;
            int iAssociateDetector = -1;
            // The fallback letter, used when no detector position gives one below.
            char cAssociateDetector = 'A';   // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
            double dSignalYMultiplier = 1;

            try
            {
                // The signal array is checked for length against the 1-based number before it is
                // indexed.
                if ((null == superMethod) || (null == superMethod.configuration) || (null == superMethod.configuration.GCConfiguration) || (null == superMethod.supplement) || (null == superMethod.supplement.signal) || (superMethod.supplement.signal.Length < iSigNum))
                {
                    tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Error: superMethod or one of its parts is null, or Signal {{{0}}} not defined", iSigNum);

                    // Fail quick...
                    objChromTraceInfo = null;
                    if (null != objChromTraceRunInfo)
                    {
                        objChromTraceRunInfo.Acquire = false;
                        objChromTraceRunInfo.RunTime = 0;
                    }
                    return;
                }

                if (!Definitions.IsSignalNumberValid(iSigNum))
                {
                    tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Error: Signal Number passed in {{{0}}} is invalid", iSigNum);

                    // Fail quick...
                    objChromTraceInfo = null;
                    if (null != objChromTraceRunInfo)
                    {
                        objChromTraceRunInfo.Acquire = false;
                        objChromTraceRunInfo.RunTime = 0;
                    }
                    return;
                }

                String detPre = "GCO";
                Double dRunTime = 0;
                GC_Configuration gcConfig = superMethod.configuration.GCConfiguration;

                if ((null != superMethod)
                    && (null != superMethod.method)
                    && (null != superMethod.method.GC)
                    && (null != superMethod.method.GC.Oven)
                    && (null != superMethod.method.GC.Oven.Setpoints)
                    && (null != superMethod.method.GC.Oven.Setpoints.Temperature) )
                {
                    // The oven temperature ramp's total time is converted to seconds. For example,
                    // a total of 17 gives 1020 s, and an oven program that cannot be timed gives
                    // 60 × MaxRunTime.
                    dRunTime = 60 * Utility.TotalRampTime(superMethod.method.GC.Oven.Setpoints.Temperature);
                    tsGC.TraceEvent(TraceEventType.Verbose,
                                1,
                                "GetSignalInfo: Method Run Time calculated as {{{0}}} seconds",
                                dRunTime);
                }
                else
                {
                    dRunTime = 0;
                    tsGC.TraceEvent(TraceEventType.Verbose,
                                1,
                                "GetSignalInfo: Method Run Time could not be calculated, will return Run Time of {{{0}}} seconds",
                                dRunTime);
                }

                // Signal numbers are 1-based; array slots are 0-based.
                SignalSourceInfo ssi = superMethod.supplement.signal[iSigNum - 1];

                if (null == ssi)
                {
                    tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo: Signal {0} is not defined (ssi == null)", iSigNum);
                    // Fail quick...
                    objChromTraceInfo = null;
                    if (null != objChromTraceRunInfo)
                    {
                        objChromTraceRunInfo.Acquire = false;
                        objChromTraceRunInfo.RunTime = dRunTime;
                    }
                    return;
                }

                int iSigAssoc;

                // firstSamplePreferences is the count of leading signals that belong to sample
                // device one. For example, with 4 signals and a count of 2, signals 1–2 go to
                // device one and 3–4 to device two. A count of zero or less puts every signal on
                // device two, and a count of at least the signal count puts every signal on device
                // one.
                if (superMethod.supplement.firstSamplePreferences <= 0)
                {
                    // no signal belongs to the first sample device, so all are associated with Sample Device 2
                    iSigAssoc = (int)FirstSampleDev.SampleDeviceTwo;
                }
                else if (superMethod.supplement.firstSamplePreferences >= superMethod.supplement.signal.Length)
                {
                    // means all the signals belong to Sample Device 1
                    iSigAssoc = (int)FirstSampleDev.SampleDeviceOne;
                }
                else
                {
                    iSigAssoc = iSigNum - 1 < superMethod.supplement.firstSamplePreferences ? (int)FirstSampleDev.SampleDeviceOne
                        : (int)FirstSampleDev.SampleDeviceTwo;
                }

                tsGC.TraceEvent(TraceEventType.Verbose,
                            1,
                            "...For Signal Number {{{0}}}, SignalAssociation={1}, firstSamplePreferences={2}",
                            iSigNum,
                            iSigAssoc,
                            superMethod.supplement.firstSamplePreferences
                            );

                traceName = GCLists.SignalModuleIds.Display(ssi.P0);
                // A signal is acquired unless the saved-flags array exists, has an entry for it
                // and that entry is false.
                bool bSignalIsSaved = true;

                if (null != superMethod.supplement.signalIsSaved)
                {
                    if (superMethod.supplement.signalIsSaved.Length >= iSigNum)
                    {
                        bSignalIsSaved = superMethod.supplement.signalIsSaved[iSigNum - 1];
                    }
                }

                // Default scale and rate for detector signals. The other source cases below
                // override the multiplier, and only the detector cases read the sampling rate from
                // P3.
                dSignalYMultiplier = 0.00013020833333333333;
                int iSamplingRate = 50;
                // Front detector sources map to position 0, back ones to 1, and the two FPD
                // sources to 2 and 3. Other sources keep position −1 and only adjust the trace
                // name, prefix, units or scaling.
                switch (ssi.P0)
                {
                    case SignalSourceModuleID.FrontDetectorSignal:
                        iAssociateDetector = 0;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.FID1:
                        iAssociateDetector = 0;
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.TCD1:
                        iAssociateDetector = 0;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.uECD:
                        iAssociateDetector = 0;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.BackDetectorSignal:
                        iAssociateDetector = 1;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.TCD2:
                        iAssociateDetector = 1;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.NPD:
                        iAssociateDetector = 1;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.FPD1:
                        iAssociateDetector = 2;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.FPD2:
                        iAssociateDetector = 3;         // Convert 0 to 'A', 1 to 'B', 2 to 'C' and 3 to 'D'
                        iSamplingRate = (int)ssi.P3;
                        break;
                    case SignalSourceModuleID.TOFAcq:
                        detPre = "TST";
                        yAxisTitle = u18N.COUNTS;
                        break;
                    case SignalSourceModuleID.NotLoaded:
                        traceName = String.Empty;
                        detPre = "UNK";
                        ACQ = false;
                        break;
                    case SignalSourceModuleID.BaroPressure:
                        bIntegrable = false;
                        yAxisTitle = Notifier.DisplayPressureUnits;
                        dSignalYMultiplier = Notifier.DisplayMultiplier;
                        tsGC.TraceEvent(TraceEventType.Verbose,
                                1,
                                "...For Signal Number {{{0}}}, YAxisTitle={1}, YAxisMultiplier={2}",
                                iSigNum,
                                yAxisTitle,
                                dSignalYMultiplier);
                        break;
                    case SignalSourceModuleID.QQQ:
                        traceName = GCLists.SignalModuleIds.Display(ssi.P0) + " " + ((int)ssi.P3).ToString() + " " + GCLists.SignalSubSystemIds.Display(ssi.P1) + " " + GCLists.SignalIds.Display(ssi.P2);
                        dSignalYMultiplier = 1;
                        bIntegrable = false;
                        break;
                    case SignalSourceModuleID.QQQEPC:
                        bIntegrable = false;
                        dSignalYMultiplier = 1;
                        traceName = QQQChannelName((int)ssi.P3) + " " + GCLists.SignalSubSystemIds.Display(ssi.P1) + " " + GCLists.SignalIds.Display(ssi.P2);
                        break;
                    default:
                        traceName = GCLists.SignalModuleIds.Display(ssi.P0) + " " + GCLists.SignalSubSystemIds.Display(ssi.P1) + " " + GCLists.SignalIds.Display(ssi.P2);
                        dSignalYMultiplier = 1;
                        bIntegrable = false;
                        break;
                }
                tsGC.TraceEvent(TraceEventType.Verbose,
                            1,
                            "...For Signal Number {{{0}}}, Detector Position is {{{1}}}",
                            iSigNum, iAssociateDetector);
                // This block runs only when the fixed configuration lists detectors.
                if ((null != gcConfig) && (null != gcConfig.Fixed) && (null != gcConfig.Fixed.Detector))
                {
                    // When the detector position is valid and its first signal entry is configured
                    // for the GC, the prefix and units come from the configured device type.
                    if ((iAssociateDetector >= 0) && (iAssociateDetector < gcConfig.Fixed.Detector.Length))
                    {
                        tsGC.TraceEvent(TraceEventType.Verbose,
                                    1,
                                    "...Want info for Detector Position {{{0}}}, Detector Array Length is {{{1}}}",
                                    iAssociateDetector, gcConfig.Fixed.Detector.Length);
                        if (IsNullOrEmpty(gcConfig.Fixed.Detector[iAssociateDetector].Signal))
                        {
                            tsGC.TraceEvent(TraceEventType.Verbose,
                                        1,
                                        "...gcConfig.Fixed.Detector[iDetPos].Signal reported as null or Empty");
                        }
                        else
                        {
                            tsGC.TraceEvent(TraceEventType.Verbose,
                                        1,
                                        "...Position {{{0}}} ConfiguredForGC = {{{1}}}",
                                        iAssociateDetector, gcConfig.Fixed.Detector[iAssociateDetector].Signal[0].ConfiguredForGC);
                        }

                        if (IsNullOrEmpty(gcConfig.Fixed.Detector[iAssociateDetector].Signal) == false && gcConfig.Fixed.Detector[iAssociateDetector].Signal[0].ConfiguredForGC)
                        {
                            // FID1 and TCD1 read the second signal entry, Signal[1], and use the
                            // letter 'S'. The exception is a DebugFPD there, which keeps the
                            // position letter.
                            if (ssi.P0 == SignalSourceModuleID.FID1)
                            {
                                detPre = DeviceTypeDescription(gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID);
                                cAssociateDetector = 'S';
                                yAxisTitle = DetectorHeightUnits(gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID);
                            }
                            else if (ssi.P0 == SignalSourceModuleID.TCD1)
                            {
                                if (gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID == DeviceTypeID.DebugFPD)
                                {
                                    detPre = u18N.DFPD;
                                    // 65 is 'A', so positions 0–3 become letters 'A'–'D'.
                                    cAssociateDetector = (char)(65 + iAssociateDetector);
                                    yAxisTitle = DetectorHeightUnits(gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID);
                                }
                                else
                                {
                                    detPre = DeviceTypeDescription(gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID);
                                    cAssociateDetector = 'S';
                                    yAxisTitle = DetectorHeightUnits(gcConfig.Fixed.Detector[iAssociateDetector].Signal[1].TypeID);
                                }
                            }
                            else
                            {
                                detPre = DeviceTypeDescription(gcConfig.Fixed.Detector[iAssociateDetector].Signal[0].TypeID);
                                cAssociateDetector = (char)(65 + iAssociateDetector);
                                yAxisTitle = DetectorHeightUnits(gcConfig.Fixed.Detector[iAssociateDetector].Signal[0].TypeID);
                            }
                            // Device types that format as OnOff or STD_FID are shown under the
                            // CPDet prefix instead of their enum name.
                            if (detPre == Agilent.Analytical.WS7890.Client.DeviceTypeID.OnOff.ToString() || detPre == Agilent.Analytical.WS7890.Client.DeviceTypeID.STD_FID.ToString())
                            {
                                detPre = u18N.CPDet;
                            }

                        }
                    }
                    else if (ssi.P1 == SignalSourceSubSystemID.Aux3Activity || ssi.P1 == SignalSourceSubSystemID.Aux2Activity)
                        yAxisTitle = u18N.DEGREES_C;
                    else if (ssi.P1 == SignalSourceSubSystemID.AuxPressureActivity)
                    {
                        yAxisTitle = Notifier.DisplayPressureUnits;
                        dSignalYMultiplier = Notifier.DisplayMultiplier;
                        tsGC.TraceEvent(TraceEventType.Verbose,
                                1,
                                "...For Signal Number {{{0}}}, YAxisTitle={1}, YAxisMultiplier={2}",
                                iSigNum,
                                yAxisTitle,
                                dSignalYMultiplier);
                    }
                    else if (ssi.P1 == SignalSourceSubSystemID.AuxFlowActivity)
                        yAxisTitle = u18N.ML_PER_MIN;
                }
                // A not-loaded source cleared traceName, so such a signal gets an empty ID.
                if ((traceName == String.Empty))
                {
                    signalID = String.Empty;
                    traceName = String.Empty;
                }
                else
                {
                    // The ID is prefix, signal number, then letter. For example, prefix "FID",
                    // signal 1 and position 0 give "FID1A".
                    signalID = detPre + iSigNum.ToString("F0") + cAssociateDetector;
                }

                if (GetBasics)
                {
                    objChromTraceInfo.DetectorName = detPre;
                    objChromTraceInfo.IsEquidistant = true;
                    objChromTraceInfo.IsIntegrable = bIntegrable;
                    objChromTraceInfo.SignalID = signalID;
                    objChromTraceInfo.TraceName = traceName;
                    objChromTraceInfo.WantMultiChannnel = true;
                    objChromTraceInfo.YAxisMult = dSignalYMultiplier;
                    objChromTraceInfo.YAxisTitle = yAxisTitle;
                }
                if (GetTimeInfo)
                {
                    // Acquisition needs both a loaded source and the saved flag.
                    objChromTraceRunInfo.Acquire = ACQ && bSignalIsSaved;
                    objChromTraceRunInfo.SignalAssociation = new ChromTraceRunInfoSignalAssociationHelper(iSigAssoc);
                    objChromTraceRunInfo.IsEquidistant = true;
                    objChromTraceRunInfo.IsIntegrable = bIntegrable;
                    objChromTraceRunInfo.PostRunACQ = null;
                    objChromTraceRunInfo.RunDelayTime = 0;
                    objChromTraceRunInfo.RunTime = dRunTime;
                    objChromTraceRunInfo.SampleFreq = iSamplingRate;
                    objChromTraceRunInfo.TraceName = traceName;
                    objChromTraceRunInfo.YAxisMult = dSignalYMultiplier;
                    objChromTraceRunInfo.YAxisTitle = yAxisTitle;
                    objChromTraceRunInfo.SignalID = signalID;
                }
            }
            catch (Exception e)
            {
                // Any exception drops the description, but only if the caller passed one in, and
                // marks the run information as not acquired with a run time of 0.
                tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Exception: " + e.Message);
                if (GetBasics)
                    objChromTraceInfo = null;
                if (GetTimeInfo)
                {
                    objChromTraceRunInfo.Acquire = false;
                    objChromTraceRunInfo.RunTime = 0;
                }
            }
        }

        /// <summary>
        /// Y-axis units of a detector's height signal. Device types not listed return an empty
        /// string.
        /// </summary>
        public static String DetectorHeightUnits(DeviceTypeID devID)
        {
            string retStr = String.Empty;
            switch (devID)
            {
                case DeviceTypeID.FID:
                case DeviceTypeID.uECD:
                case DeviceTypeID.OnOff:
                    retStr = u18N.PICOAMPS;
                    break;
                case DeviceTypeID.NPD:
                    retStr = u18N.MICROVOLTS_25;
                    break;
                case DeviceTypeID.FSD:
                    retStr = u18N.HERTZ;
                    break;
                case DeviceTypeID.DebugFPD:
                    retStr = u18N.PICOAMPS_150;
                    break;
                case DeviceTypeID.STD_FID:
                case DeviceTypeID.FPD:
                    retStr = u18N.MICROVOLTS_15;
                    break;
                default:
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// The enum member name, or the number as text when the value has no defined member.
        /// </summary>
        public static String DeviceTypeDescription(DeviceTypeID devID)
        {
            return Enum.Format(typeof(DeviceTypeID), devID, "G");
        }



        /// <summary>
        /// A test to see if an array is null or empty (!Null)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(object[] a)
        {
            // Array covariance lets any reference-type array be passed, for example the
            // configuration's Signal arrays or a ParameterInfo[].
            return (a == null) || !(a.Length > 0);
        }

        public static int ArraySize(object[] a)
        {
            return a == null ? 0 : a.Length;
        }

        #region Utility for allocating arrays
        /// <summary>
        /// Each slot gets a new T(), so arrays of reference types contain no null entries;
        /// value-type slots keep their default. A size of 0 gives an empty array.
        /// </summary>
        public static T[] NewArray<T>(int size)
            where T : new()
        {
            T[] retArray = new T[size];

            for (int n = 0; n < size; n++)
            {
                retArray[n] = (default(T) != null) ? default(T) : new T();
            }
            return retArray;
        }

        /// <summary>
        /// The same length returns the same array instance. Shrinking keeps the first elements;
        /// growing copies all elements and fills the new slots. For example, resizing 3 elements to
        /// 5 copies slots 0–2 and puts new instances in slots 3–4.
        /// </summary>
        public static T[] ResizeArray<T>(T[] A, int numberOfDestinationElements)
            where T : new()
        {

            int existingElements = A.Length;

            if ( existingElements == numberOfDestinationElements)
                return A;

            T[] T1 = new T[numberOfDestinationElements];

            if ( existingElements < numberOfDestinationElements)
            {
                // Copy existing elements and initialise the new ones so that fields such as
                // ColumnPropertiesSupplement.ColumnDB.Column's ColTyp don't go to NULL;
                // this retains the existing data when the arrays are resized in the UI.
                Array.Copy(A, T1, existingElements);
                for (int idx = A.Length; idx < numberOfDestinationElements; idx++)
                {
                    T1[idx] = (default(T) != null) ? default(T) : new T();
                }

            }
            else
                Array.Copy(A, T1, numberOfDestinationElements);
            return T1;
        }
        #endregion Utility for allocating arrays

        /// <summary>
        /// Modules 0–2 use their signal-module display names. Any other number is shown as the
        /// auxiliary pressure device name, a dash and the number.
        /// </summary>
        public static string APCModuleName(int moduleNumber)
        {
            switch(moduleNumber)
            {
                case 0:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.APM1);           

                case 1:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.APM2);
                case 2:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.APM3);

                default:
                    return  GCLists.DeviceTypeIds.Display(Agilent.Analytical.WS7890.Client.DeviceTypeID.AuxPressureCtrl) + "-" + moduleNumber.ToString();
            }
        }

        /// <summary>
        /// Within modules 0–2 and channels 0–2, the connection enum is indexed as three channels
        /// per module, counting from the first module's first connection. For example, module 1,
        /// channel 2 is 5 members past that one. Outside that range the name is built from the
        /// module name, a dash and the channel.
        /// </summary>
        public static string APCChannelName(int moduleNumber, int channelNumber)
        {
            if (moduleNumber < 0 || moduleNumber > 2 ||
                channelNumber < 0 || channelNumber > 2)
                return APCModuleName(moduleNumber) + "-" + channelNumber.ToString();
            return GCLists.ConnectionIds.Display((Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum)((int)Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum.Aux_APM1_G1_Unf 
            	                                                                                             + moduleNumber*3 + channelNumber)) ;
        }

        /// <summary>
        /// Modules 0–2 use their signal-module display names; any other number is shown as the
        /// auxiliary flow device name, a dash and the number.
        /// </summary>
        public static string PCMModuleName(int moduleNumber)
        {
            switch (moduleNumber)
            {
                case 0:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.PCM1);

                case 1:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.PCM2);
                case 2:
                    return GCLists.SignalModuleIds.Display(SignalSourceModuleID.PCM3);

                default:
                    return GCLists.DeviceTypeIds.Display(Agilent.Analytical.WS7890.Client.DeviceTypeID.AuxFlowCtrl) + "-" + moduleNumber.ToString();
            }
        }
        /// <summary>
        /// The two named cell channels get fixed English names. Any other channel is shown as the
        /// device type name, a dash and the number.
        /// </summary>
        public static string QQQChannelName(int channelNumber)
        {
            switch (channelNumber)
            {
                case (int)QQQChannel.QQQChQuench:
                    return "QQQ EPC Cell Quench Gas";

                case (int)QQQChannel.QQQChCollisionGas:
                    return "QQQ EPC Cell Collision Gas";

                default:
                    return GCLists.DeviceTypeIds.Display(Agilent.Analytical.WS7890.Client.DeviceTypeID.QQQ) + "-" + channelNumber.ToString();
            }
        }

        /// <summary>
        /// Channel 0 is the module itself; every other channel number gets the same " Aux EPC"
        /// suffix.
        /// </summary>
        public static string PCMChannelName(int moduleNumber, int channelNumber)
        {
            if (channelNumber == 0)
                return PCMModuleName(moduleNumber);
            return PCMModuleName(moduleNumber) + " Aux EPC";
        }
#region Config Settings

        /// <summary>
        /// Obtains a configuration setting from the executing assembly's
        /// config file. If the key is not found or an exception occurs,
        /// the default value is returned.
        /// </summary>
        /// <typeparam name="T">the value type</typeparam>
        /// <param name="key">the setting name</param>
        /// <param name="defaultValue">the default value</param>
        /// <returns>the setting value</returns>
        public static T GetConfigSetting<T>(string key, T defaultValue)
        {
            // GetExecutingAssembly here is the assembly holding this class, so its settings come
            // from the config file opened for this library's location, not the host application's.
            return GetConfigSetting<T>(key, defaultValue, Assembly.GetExecutingAssembly());
        }

        public static T GetMyConfigSetting<T>(string key, T defaultValue)
        {
            // The assembly that called GetMyConfigSetting is the one whose config file is read.
            return GetConfigSetting<T>(key, defaultValue, Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Obtains a configuration setting from the specified
        /// assembly's config file. If the key is not found or
        /// an exception occurs, the <c>defaultValue</c> is
        /// returned.
        /// </summary>
        /// <typeparam name="T">the value type</typeparam>
        /// <param name="key">the setting name</param>
        /// <param name="defaultValue">the default value</param>
        /// <param name="asm">
        /// the assembly from which the config file is
        /// loaded
        /// </param>
        /// <returns>the setting value</returns>
        public static T GetConfigSetting<T>(string key, T defaultValue, Assembly asm)
        {
            // Any failure falls through to defaultValue: no file, a null collection from
            // LoadSettings, a missing key, or a value that does not convert.
            T result = defaultValue;

            try {
                string sConfigValue = LoadSettings(asm)[key].Value;
                // Size values go through SizeConverter's invariant form, for example "800, 600".
                // Every other type uses Convert.ChangeType with the invariant culture, for example
                // "true" for a bool.
                if (typeof(T) == typeof(Size))
                    result = (T)(new SizeConverter()).ConvertFromInvariantString(LoadSettings(asm)[key].Value);
                else
                    result = (T)Convert.ChangeType(sConfigValue, typeof(T), NumberFormatInfo.InvariantInfo);
            }
            catch (Exception ) { }

            return result;
        }

        /// <summary>
        /// Opens the configuration for the assembly's file location and returns its appSettings
        /// entries; a null assembly means this library's. Errors are traced and return null.
        /// </summary>
        private static KeyValueConfigurationCollection LoadSettings(Assembly asm)
        {
            try
            {
                if (asm == null)
                    asm = Assembly.GetExecutingAssembly();
                string configName = asm.Location;
                Configuration exeCfg = ConfigurationManager.OpenExeConfiguration(configName);

                AppSettingsSection appSet = (AppSettingsSection)exeCfg.AppSettings;
                KeyValueConfigurationCollection kvcc = appSet.Settings;

                return kvcc;
            }
            catch (Exception e1) {
                tsGC.TraceEvent(TraceEventType.Error, 1, "GetConfigSetting: error in configuration file: {0}", e1.Message);
                return null;
            }
        }
#endregion Config Settings


        /// <summary>
        /// This function calculates ACTUAL WIDTH of the unicode String by using the height parameters
        /// defined for Unicode Glyphs as they appear in the Unicode Standard.
        /// Reference:-  "C:\Unicode\Unicode Standard 5.0\ucd\Blocks.txt"
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        public static int GetWidthCount(String Input)
        {
            // Characters in the listed ideograph and syllable ranges count as two columns and all
            // others as one. For example, "A" followed by one CJK ideograph counts 3.
            int Result = 0;
            // Alternative for using For-each: Iterate Characters in a String
            foreach (char Character in Input)
            {
                if ((Character >= 0x1100 && Character <= 0x115F) ||     // Hangul Jamo
                    (Character >= 0x2F00 && Character <= 0x33FF) ||     // Kangxi Radicals through CJK Compatibility
                    (Character >= 0x4E00 && Character <= 0x9FC3) ||     // CJK Unified Ideographs
                    (Character >= 0xA000 && Character <= 0xA466) ||     // Yi Syllables
                    (Character >= 0xF900 && Character <= 0xFAD9))       // CJK Compatibility Ideographs
                {
                    Result += 2;
                }
                else
                    Result += 1;
            }
            return Result;
        }

        /// <summary>
        /// This function calculates if the given string needs additional characters
        /// to get to the length specified.
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="FinalWidth"></param>
        /// <returns></returns>
        public static string CompensateForUnicodeHalfWidth(String Input, int FinalWidth)
        {
            // Pads with spaces until the counted width reaches FinalWidth and never shortens the
            // input. For example, width 3 with FinalWidth 6 adds 3 spaces.
            int Length = 0;
            String ResultStr = Input;
            Length = GetWidthCount(ResultStr);
            if (Length < FinalWidth)
            {
                for (int i = 0; i < (FinalWidth - Length); i++)
                {
                    ResultStr += " ";
                }
            }

            return ResultStr;
        }
     
        /// <summary>
        /// The model name from the connection settings, or the default model text when it is
        /// missing or empty.
        /// </summary>
        public static String GetModelNumberFull(GCContextualMethod superMethod)
        {
            String ModelNumber = u18N.DEFAULT_MODEL_NAME;
            if (null != superMethod
                && ( null != superMethod.configuration && null != superMethod.configuration.ConnectionSettings) 
                && String.IsNullOrEmpty( superMethod.configuration.ConnectionSettings.ModelName) == false)
                ModelNumber = superMethod.configuration.ConnectionSettings.ModelName;

            return ModelNumber;
        }
        public static String GetModelNumberSuccinct(GCContextualMethod superMethod)
        {
            String ModelArea = u18N.MODEL_NUMBER_SUCCINCT_DEFAULT;
            String ModelNumber = GetModelNumberFull(superMethod);
            // Only a 13-character name is cut, to its five characters starting at index 8; for
            // example, "ABCDEFGH12345" gives "12345". Any other length gives the succinct default.
            if (13 == ModelNumber.Length)
                ModelArea = ModelNumber.Substring(8,5);
            return ModelArea;

        }
		
        /// <summary>
        /// Starts from the service metadata's oven limit. Only for the one model constant tested is
        /// the limit replaced: 350 at low voltage, otherwise 425. A null anywhere in the
        /// configuration chain keeps the metadata value.
        /// </summary>
        public static double MaxOvenTempForOvenVoltage(GCContextualMethod aContextualMethod)
        {
            double maxOvenTemp = WSMetadata.Supplier.Current.Oven.MaximumTemperatureLimit.Maximum;
            try
            {
                if (Utility.GetModelNumberFull(aContextualMethod) == u18N.MODEL_7820A)
                {
                    if (aContextualMethod.configuration.GCConfiguration.Variable.Oven.Voltage == ACVoltageID.LV)
                    {
                        maxOvenTemp = 350;
                    }
                    else
                    {
                        maxOvenTemp = 425;
                    }
                }
            }
            catch (NullReferenceException )
            {
            }

            return maxOvenTemp;
        }

        /// <summary>
        /// Same pattern for the ramp rate: that model at low voltage is capped at 50, and
        /// everything else keeps the metadata maximum.
        /// </summary>
        public static double MaxOvenTempRateForOvenVoltage(GCContextualMethod aContextualMethod)
        {
            double maxOvenTempRate = WSMetadata.Supplier.Current.Oven.TemperatureRamps.Maximum;

            try
            {
                if (Utility.GetModelNumberFull(aContextualMethod) == u18N.MODEL_7820A)
                {
                    if (aContextualMethod.configuration.GCConfiguration.Variable.Oven.Voltage == ACVoltageID.LV)
                    {
                        maxOvenTempRate = 50;
                    }
                }
            }
            catch (NullReferenceException)
            {
            }
            return maxOvenTempRate;
        }


        /// <summary>
        /// Maps the service's pressure units to the UI enum; a value not listed becomes kPa.
        /// </summary>
        public static EPressureUnits wsPU(PressureUnitsEnum wspu)
        {
            switch (wspu)
            {
                case PressureUnitsEnum.psi:
                    return EPressureUnits.psi;
                case PressureUnitsEnum.bar:
                    return EPressureUnits.bar;
                case PressureUnitsEnum.kPa:
                    return EPressureUnits.kPa;
                default:
                    return EPressureUnits.kPa;
            }
        }

        /// <summary>
        /// Reverse mapping; a value not listed becomes kPa.
        /// </summary>
        public static PressureUnitsEnum wsPU(EPressureUnits wspu)
        {
            switch (wspu)
            {
                case EPressureUnits.psi:
                    return PressureUnitsEnum.psi;
                case EPressureUnits.bar:
                    return PressureUnitsEnum.bar;
                case EPressureUnits.kPa:
                    return PressureUnitsEnum.kPa;
                default:
                    return PressureUnitsEnum.kPa;
            }
        }

        /// <summary>
        /// Compares against the model name stored by SetSavedModelNumber, so it is false until that
        /// has been called with a matching name.
        /// </summary>
        public static Boolean Is7820()
        {
            return u18N.MODEL_7820A == m_SavedModelNumber;
        }

        public static void SetSavedModelNumber(String ModelNumber)
        {
            // Sets the shared model name that Is7820, GCModelNumberEnum and IsGCModelNumber read.
            m_SavedModelNumber = ModelNumber;
        }
        #region Model numbers, units and editor helpers used by the method editors
        /// <summary>
        /// Models the editors tell apart; GCModelNumberEnum names the connected one.
        /// </summary>
        public enum GC78SeriesModelNumber
        {
            Unknown, G3540A, G4890EA, GC6890, GC6890SSL, GC7680B, GC7820, GC7820MSD, GC78TCD, GC8860, GC8890,
            Model7820A, Model7890B, Model8, Riptide, Value7697, Value7890, Value8200
        }

        /// <summary>
        /// The model saved by SetSavedModelNumber, from the digits of its name ("GC 7820A", "GC 7890B"...).
        /// </summary>
        public static GC78SeriesModelNumber GCModelNumberEnum()
        {
            // A null saved name is treated as empty, which yields Unknown.
            string name = m_SavedModelNumber ?? string.Empty;
            if (name.Contains("7820")) return GC78SeriesModelNumber.GC7820;
            // Longer digit strings are tested before their shorter prefix, so a "7890B" name
            // returns Model7890B rather than Value7890. Only 7 of the members can ever be
            // returned.
            if (name.Contains("7890B")) return GC78SeriesModelNumber.Model7890B;
            if (name.Contains("7890")) return GC78SeriesModelNumber.Value7890;
            if (name.Contains("8890")) return GC78SeriesModelNumber.GC8890;
            if (name.Contains("8860")) return GC78SeriesModelNumber.GC8860;
            if (name.Contains("6890")) return GC78SeriesModelNumber.GC6890;
            if (name.Contains("7697")) return GC78SeriesModelNumber.Value7697;
            return GC78SeriesModelNumber.Unknown;
        }

        public static bool IsGCModelNumber(GC78SeriesModelNumber model)
        {
            // Only as current as the last SetSavedModelNumber call.
            return GCModelNumberEnum() == model;
        }

        /// <summary>
        /// Units of a detector's output signal.
        /// </summary>
        public static string DetectorUnits(DeviceTypeID detector)
        {
            // TCD reads in microvolts and both ECD types in hertz; every other device type,
            // including types that are not detectors, reads in picoamps. This mapping is separate
            // from DetectorHeightUnits.
            switch (detector)
            {
                case DeviceTypeID.TCD: return u18N.MICROVOLTS;
                case DeviceTypeID.uECD:
                case DeviceTypeID.ECD: return u18N.HERTZ;
                default: return u18N.PICOAMPS;
            }
        }

        /// <summary>
        /// A feature is supported when the instrument's WSDL version (a date, yyyy-mm-dd) is not
        /// older than the version that brought it.
        /// </summary>
        public static bool IsWSDLFeatureSupported(string feature, string sinceVersion, string wsdlVersion)
        {
            // A missing instrument version means unsupported, and the feature name plays no part
            // in the result.
            if (String.IsNullOrEmpty(wsdlVersion)) return false;
            // An ordinal comparison orders yyyy-mm-dd strings the same way as the dates. A version
            // equal to sinceVersion counts as supported.
            return String.CompareOrdinal(wsdlVersion, sinceVersion) >= 0;
        }

        /// <summary>
        /// The controls beside a check box are usable only while it is checked.
        /// </summary>
        public static void DisableCheckBoxSiblings(CheckBox checkBox)
        {
            // The check box itself is left alone; every other control on the same parent follows
            // its Checked state.
            if (checkBox == null || checkBox.Parent == null) return;
            foreach (Control c in checkBox.Parent.Controls)
            {
                if (c != checkBox)
                    c.Enabled = checkBox.Checked;
            }
        }

        /// <summary>
        /// Combo box cells of a grid are drawn flat, so their item lists keep the row spacing.
        /// </summary>
        public static void FixDGComboItemSpacing(DataGridView dgv)
        {
            // Only combo box columns are changed; other column types are left as they are.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                DataGridViewComboBoxColumn combo = col as DataGridViewComboBoxColumn;
                if (combo != null)
                    combo.FlatStyle = FlatStyle.Flat;
            }
        }
        #endregion
    } // class
} // namespace
