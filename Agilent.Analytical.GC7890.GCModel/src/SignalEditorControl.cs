using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

using StringsUI = Agilent.Analytical.GC7890.GCModel.i18N;

#pragma warning disable 0282 

namespace Agilent.Analytical.GC7890.GCModel
{
/// <summary>
/// Editor for signal assignment, dual injection sample order and signal events.
/// </summary>

public partial class SignalEditorControl : GCComponentEditor
{
	// ====================================== Member variables
	private bool[] m_oldColumns; //  who got modified since last time?
	internal static bool NoDual = Utility.GetConfigSetting<bool>("NoDualInjection", false);
	internal static bool s_dualOff = false;

	private SignalMenu[] m_menus; // one per signal.  Subscribe.AddDataSource event handling.
	private int m_refreshing = 0; // 0 = not refreshing in progress
	private int m_dualPosition;   // location of text box next to slider
	private int m_dualWidth;	  // width of heading window
	private bool m_mustHaveSignal = false; // true whenever system is able to acquire data.
	private System.Drawing.Size m_dualOffset;
	private string m_dualText;
    private bool[] m_EventableSignals = new bool[4]; // All signals 

	public readonly int MaxSignalEvents = 15;

	// ====================================== Construction

	public SignalEditorControl()
	{
		InitializeComponent();

        Load += delegate(Object o, EventArgs e)
        {
            // We do this after loading, because we want the combobox entries to be a little
            // taller than the defaults, so they won't be clipped off.
            this.dgSignalEvents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        };

        s_dualOff = MethodEditor.Settings.GetValue<bool>("SigShowTB", s_dualOff);
        // The GC8890 and GC8860 models get neither dual injection nor the event table, and the
        // grid handlers are never wired for them.
        if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC8890) ||
            Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC8860))
        {
            NoDual = true;
            ShowSignalEvents(false);
        }
        else
        {
            NoDual = Utility.GetConfigSetting<bool>("NoDualInjection", false);
            ShowSignalEvents(true);
            this.dgSignalEvents.DataError += new DataGridViewDataErrorEventHandler(dgSignalEvents_DataError);
            this.dgSignalEvents.RowValidating += new DataGridViewCellCancelEventHandler(dgSignalEvents_RowValidating);
            this.tmrDelayedDelete.Tick += new EventHandler(tmrDelayedDelete_Tick);
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            Utility.FixDGComboItemSpacing(this.dgSignalEvents);
        }

        // Without dual injection, the slider stays hidden whatever the saved user setting says.
        if (NoDual)
            s_dualOff = true;

        this.HeadingStrip.Left = this.signalMenu0.Left;
        this.HeadingStrip.Top = this.signalMenu0.Top - this.HeadingStrip.Height;
        // Records where the slider sits relative to the first menu, so RenderDSISlider can put it
        // back after it has been hidden.
        m_dualOffset = new Size(this.signalMenu0.Left - this.trackDual.Left, this.signalMenu0.Top - this.trackDual.Top);

		btnDual.Click += new System.EventHandler(btnDual_Click);

		m_dualPosition = txtDual.Top;
		m_dualWidth    = HeadingDual.Width;
		m_dualText     = HeadingDual.Text;
        this.txtDual.Text = String.Format("{0}\r\n{1}", i18N.FrontSample, i18N.BackSample);
		txtDual.Visible = false;

		// one per signal
		m_menus = new SignalMenu[]{signalMenu0,signalMenu1,signalMenu2,signalMenu3};

        signalMenu0.SelectionChanged += new EventHandler<SignalMenu.SelectionEventArgs>(SignalChanged);
        signalMenu1.SelectionChanged += new EventHandler<SignalMenu.SelectionEventArgs>(SignalChanged);
        signalMenu2.SelectionChanged += new EventHandler<SignalMenu.SelectionEventArgs>(SignalChanged);
        signalMenu3.SelectionChanged += new EventHandler<SignalMenu.SelectionEventArgs>(SignalChanged);

		RenderDSISlider(NoDual || s_dualOff);
		SetDualSelection(NoDual ? 0 : 2);
		btnDual.Visible = !NoDual;
		OnDualChanged(null, EventArgs.Empty);

        m_mustHaveSignal = Utility.GetConfigSetting<bool>("MustHaveSignal", m_mustHaveSignal);

        qtyProvider.StartupBinding();
        Utility.FixControlMessageHandling(dgSignalEvents);
	}

    void btnDelete_Click(object sender, EventArgs e)
    {
        DeleteSelectedRows();
    }

    private void DeleteSelectedRows()
    {
        foreach (DataGridViewRow row in dgSignalEvents.SelectedRows)
            if (!row.IsNewRow)
                dgSignalEvents.Rows.Remove(row);
    }

    void ShowOnlyOneSignalDelayWarning()
    {
        MessageBox.Show(StringsUI.OnlyOneSignalDelayEvent, this.seEvent.HeaderText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    void ShowTooManyEventsWarning()
    {
        MessageBox.Show(
            String.Format(StringsUI.MaxSignalEventsMessage, this.MaxSignalEvents),
            i18N.MaxSignalEvents,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Shows or hides the signal event table and its controls.
    /// </summary>
    /// <param name="ShowEvents"></param>
    void ShowSignalEvents(bool ShowEvents)
    {
        if (ShowEvents)
        {
            lblSignalEventTable.Visible = true;
            dgSignalEvents.Visible = true;
            btnDelete.Visible = true;
        }
        else
        {
            lblSignalEventTable.Visible = false;
            dgSignalEvents.Visible = false;
            btnDelete.Visible = false;
        }
    }

    void dgSignalEvents_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
    {
        e.Cancel = false;

        // m_refreshing is a counter, not a flag, because the GC setter and SetSignalEvents nest;
        // the handlers are suppressed until it is back to 0.
        if (m_refreshing > 0)
            /* We're setting rows with values, and we should not
             * be masking errors or throwing exceptions. */
            return;

        DataGridViewRow row = dgSignalEvents.Rows[e.RowIndex];

        if (row.IsNewRow)
            return;


        // A row with any empty cell is queued for deletion rather than rejected, so the user can
        // move away from a half-filled row.
        for (int i = 0; i < dgSignalEvents.Columns.Count; i++)
            if (row.Cells[i].Value == null)
            {
                RequestRowDeletion(row);
                return;
            }
           
        // ReSharper disable PossibleNullReferenceException

        string sig = row.Cells[this.seSig.Index].Value as string;

        // Only one SignalDelay event is allowed per signal. A second one is rejected, and its
        // event cell is cleared.
        if ((SignalEvents)row.Cells[seEvent.Index].Value == SignalEvents.SignalDelay)
        {
            // Search other rows to ensure that at most one SignalDelay event exists.
            foreach (DataGridViewRow r in dgSignalEvents.Rows)
            {
                if (r != row && !r.IsNewRow)
                {
                    object o = r.Cells[this.seEvent.Index].Value;

                    // Another row with no event yet makes the comparison impossible, so validation
                    // is cancelled until that row is complete.
                    e.Cancel = o == null;
                    if (e.Cancel)
                        return;

                    if ((SignalEvents)o == SignalEvents.SignalDelay && 
                        sig == (r.Cells[seSig.Index].Value as string))
                    {
                        ShowOnlyOneSignalDelayWarning();
                        e.Cancel = true;

                        row.Cells[seEvent.Index].Value = null;

                        // We won't prevent atending to the other events on that row (for now, anyway), 
                        // so that's not possible. Also, GridView jiggery with CancelEdit and EndEdit does not
                        // prevent the user from editing the SignaLDelay and moving away. It appears that
                        // the sequence of events is Error, EndEdit, Reject, CancelEdit

                        return;
                    }
                }
            }
        }

        // We have an add/edit request.  Is it within bounds?  Growing this list is unusual.
        int cnt = 0;
        // The row being validated is already counted, so the limit is exceeded only at
        // MaxSignalEvents + 1 rows for one signal.
        foreach (DataGridViewRow r in dgSignalEvents.Rows)
            if (!r.IsNewRow && (r.Cells[this.seSig.Index].Value as string == sig))
                cnt++;

        if (cnt > MaxSignalEvents)
        {
            ShowTooManyEventsWarning();
            RequestRowDeletion(row);
        }

        // ReSharper restore PossibleNullReferenceException
    }

    /// <summary>
    /// Schedule a timer tick, so that deletion occurs after this event handler
    /// has run to completion.  Otherwise, some errors come up.
    /// </summary>
    /// <param name="row"></param>
    private void RequestRowDeletion(DataGridViewRow row)
    {
        if (row == null)
            return;

        // At this point, dgSignalEvents.Rows[dgSignalEvents.Rows.Count - 1] is the new row.
        // Leave it be. For some reason, deleting the new row
        // raises this RowValidating handler again.

        // This rescues us from tunnel vision when calling EndEdit
        // which might trigger yet another RowValidating event.
        dgSignalEvents.CancelEdit();

        // The row's three cells are blanked at once so it carries no values while it waits. The
        // timer removes it once this handler has returned.
        row.SetValues(new object[3]);
        tmrDelayedDelete.Tag = row;
        tmrDelayedDelete.Start();
    }
    
    void tmrDelayedDelete_Tick(object sender, EventArgs e)
    {
        this.tmrDelayedDelete.Stop();
        DataGridViewRow row = tmrDelayedDelete.Tag as DataGridViewRow;
        this.tmrDelayedDelete.Tag = null;

        if (row == null)
            return;

        // The index is read before the removal, so the current cell moves to the row that slides
        // into this position.
        int n = row.Index;
        // Deselects the new-row placeholder so the removal does not leave it selected.
        dgSignalEvents.Rows[dgSignalEvents.NewRowIndex].Selected = false;
        dgSignalEvents.Rows.Remove(row);
        dgSignalEvents.CurrentCell = dgSignalEvents[seSig.Index, n];
    }
    
    /// <summary>
    /// One of the signal menus changed.  Must undo and redo quite a lot of business.
    /// </summary>
    /// <param name="e"></param>
	private void SignalChanged(object sender, SignalMenu.SelectionEventArgs e)
	{
		if (m_refreshing > 0)
			return;

		SignalMenu sm = (SignalMenu)sender;
        SignalSourceInfo selection = e.Selection;

        // Only signals with a variable sample rate can carry timed events.
        bool isEventable = GasChromatograph.SignalHasVariableSampleRate(selection);

        // The new selection is written to the method before GetSignalEvents runs, so the grid is
        // converted to data points at the new signal's rate. The combo box and the grid are then
        // rebuilt from the method.
        m_GC.ContextualMethod.supplement.signal[sm.Position - 1] = selection;
        GetSignalEvents();

        m_EventableSignals[sm.Position - 1] = isEventable;
        SetupSignalCombo();
        SetSignalEvents();
	}

	// used for containers that support it.
	public override void EnableEditing(bool bEnabled)
	{
		if(!bEnabled)
			this.Enabled = false;
		base.EnableEditing(bEnabled);
	}

	// ====================================== Implementation of element package

	public override string Label
	{
		get
		{ 
			return StringsUI.LabelSignals;
		}
	}

	public override string HelpTopic
	{
		get{  return "Acquisition/signal/signals.htm";  }
	}

    void dgSignalEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        // Does nothing for now.
    }

    private void SetupSignalEventGrid()
    {
        // Mono re-selects the open combo box editor's item (EditOnEnter) whenever a combo
        // column's list changes and throws when it has none, so the editor is detached first.
        if (this.dgSignalEvents.EditingControl is ComboBox && this.dgSignalEvents.Rows.Count > 0)
            this.dgSignalEvents.Rows[0].Cells[0].DetachEditingControl();
        this.seSig.Items.Clear();
        this.seEvent.Items.Clear();

        for (int n = 0; n < m_GC.ContextualMethod.supplement.signal.Length && n < m_EventableSignals.Length; n++)
            m_EventableSignals[n] = GasChromatograph.SignalHasVariableSampleRate(m_GC.ContextualMethod.supplement.signal[n]);

        SetupSignalCombo();

        this.seEvent.ValueMember = "EventId";
        this.seEvent.DisplayMember = "Name";
        this.seEvent.Items.AddRange(m_GC.AvailableSignalEvents);

        this.seEvent.DisplayMember = "ModuleDisplay";
        this.seEvent.ValueMember = "EventId";
    }

    private void SetupSignalCombo()
    {
        if (this.seSig.Items.Count > 0)
            this.seSig.Items.Clear();

        if (m_EventableSignals.Length > 0)
            for (int n = 0; n < m_EventableSignals.Length; n++)
                if (m_EventableSignals[n])
                    this.seSig.Items.Add(m_menus[n].GetSignalDescription());  
    }

	private void SetDualButtonLabel(bool noDual)
	{
		// The label follows s_dualOff.
		btnDual.Text = SignalEditorControl.s_dualOff 
			? StringsUI.SIGNAL_ASSIGNMENT_DUAL_INJECTIONS_SHOW
			: StringsUI.SIGNAL_ASSIGNMENT_DUAL_INJECTIONS_HIDE;
	}

	private void RenderDSISlider(bool noDual)
	{
		SetDualButtonLabel(noDual);
		this.HeadingStrip.SuspendLayout();
        if (noDual)
        {
			this.trackDual.Enabled = false;
			this.trackDual.Visible = false;
			this.HeadingDual.Text = string.Empty;
			HeadingDual.Width = 0;
			// The dual heading's width is handed to the signal-source heading while the slider is
			// hidden.
			HeadingSignalSource.Width += m_dualWidth;
        }
        else if (HeadingDual.Text.Length == 0)
        {
            HeadingSignalSource.Width -= m_dualWidth;
            HeadingDual.Width = m_dualWidth;
            HeadingDual.Text = m_dualText;
			trackDual.Visible = true;
			trackDual.Enabled = true;
			trackDual.Location = Point.Subtract(signalMenu0.Location, m_dualOffset);
        }
		this.HeadingStrip.ResumeLayout(true);
	}


	// user clicked on show or hide slider.
	void btnDual_Click(object sender, EventArgs e)
	{
		s_dualOff = !s_dualOff;
		MethodEditor.Settings.SetValue("SigShowTB", s_dualOff);
		RenderDSISlider(s_dualOff);
		OnDualChanged(null,EventArgs.Empty);
	}

	// Called by Dispose
	protected void Shutdown()
	{
		// Menus are disposed here because Dispose calls this before the designer container is
		// disposed.
		m_GC = null;
		for(int i=0; i<m_menus.Length; ++i)
		{
			m_menus[i].Dispose();
			m_menus[i] = null;
		}
		m_menus = null;
	}


	// from GCComponentEditor

    /// <summary>
    /// Get the user changes from the GUI and place them in the current method.
    /// </summary>

    public override void Extract()
    {
        if (m_GC == null || m_GC.ContextualMethod == null || m_GC.ContextualMethod.supplement == null) 
            return;

        // All three arrays are recreated at menu length, which drops any extra entries the method
        // held, including a fifth signal entry.
        m_GC.ContextualMethod.supplement.signal = new SignalSourceInfo[m_menus.Length];
        m_GC.ContextualMethod.supplement.signalIsSaved = new bool[m_menus.Length];
        m_GC.ContextualMethod.supplement.signalZero = new SubscribeToDataRequestZeroInfo[m_menus.Length];

        FixNullSelections();

        bool trueSignal = false;
        for (int i = 0; i < m_menus.Length; ++i)
        {
            SignalSourceInfo ss = new SignalSourceInfo();

            DriverSignalSpecification signal = m_menus[i].GetSelection();

            m_GC.ContextualMethod.supplement.signalZero[i] = new SubscribeToDataRequestZeroInfo();

            if (null != signal)
            {
                ss.P0 = signal.P0;
                ss.P1 = signal.P1;
                ss.P2 = signal.P2;
                ss.P3 = signal.P3;
                m_GC.ContextualMethod.supplement.signalIsSaved[i] = signal.isSaved;
                m_GC.ContextualMethod.supplement.signalZero[i] = signal.zeroes; 
            }
            m_GC.ContextualMethod.supplement.signal[i] = ss;
            trueSignal |= (ss.P0 != SignalSourceModuleID.None);
        }
        // When MustHaveSignal is configured and every menu is None, slot 0 gets the default signal
        // so the method always acquires something.
        if (!trueSignal && m_mustHaveSignal)
            m_GC.ContextualMethod.supplement.signal[0] = MethodSupplement.MakeDefaultSignal();

        // Undoes the negation in SetDualSelection, so slider value -2 is stored as preference 2.
        int firstSamplePreferences = -trackDual.Value;
        m_GC.ContextualMethod.supplement.firstSamplePreferences = firstSamplePreferences;

        GetSignalEvents();
    }

    /// <summary>
    /// This must be calibrated, something like the LP signal at 50 Hz.  Note that this does not use
    /// the usual unit system; it's considered an intrinsic part of the device's conversion from time
    /// to index in the data stream.
    /// </summary>
    /// <param name="minutes"></param>
    /// <returns></returns>
    private int DataPointNumber(double minutes, int index)
    {
        SignalSourceInfo ss = m_GC.ContextualMethod.supplement.signal[index];
        double sampleRate = 50d;

        if (ss != null && ss.P0 != SignalSourceModuleID.None && ss.P3 != 0)
            sampleRate = ss.P3;

        // Converts a time in minutes to a data-point index at the signal's rate in P3, or 50 if
        // that is unset or the signal is None. For example, 1.5 min at 50 gives 1.5 * 60 * 50 =
        // 4500.
        return (int)Math.Round(minutes * 60 * sampleRate);
    }

    private double DataPointNumber(int ptNumber, int index)
    {
        if (ptNumber < 0)
            return Double.MinValue;  // So caller can discern that things are not well.

        SignalSourceInfo ss = m_GC.ContextualMethod.supplement.signal[index];

        if (ss == null)
            return Double.MinValue;

        if (ss.P0 == SignalSourceModuleID.None)
            return Double.MinValue; // not valid

        double sampleRate = ss.P3 == 0 ? 50d : ss.P3;

        // The inverse of the other overload: 4500 points at rate 50 gives 4500 / (60 * 50) = 1.5
        // min. Double.MinValue marks a negative point, a missing signal or signal None, and
        // callers skip any negative result.
        return ptNumber / (60d * sampleRate);
    }

    private void GetSignalEvents()
    {
        // The array is reallocated only when it is missing or too short. Otherwise only the lists
        // of eventable signals are cleared and rebuilt from the grid, so lists of other signals
        // keep their events.
        if (m_GC.ContextualMethod.supplement.signalTimeEvents == null ||
            m_GC.ContextualMethod.supplement.signalTimeEvents.Length < this.m_EventableSignals.Length)
            m_GC.ContextualMethod.supplement.signalTimeEvents = Utility.NewArray<SignalEventList>(m_menus.Length);
        else
            for (int n = 0; n < this.m_EventableSignals.Length; n++)
                if (m_EventableSignals[n])
                    m_GC.ContextualMethod.supplement.signalTimeEvents[n].Events.Clear();

        bool warned = false;
        foreach (DataGridViewRow row in dgSignalEvents.Rows)
        {
            // Skips a row that is already queued for deferred deletion; its cells have just been
            // cleared.
            if (!row.IsNewRow && row != tmrDelayedDelete.Tag)
            {
                if (dgSignalEvents.IsCurrentCellInEditMode)
                    dgSignalEvents.EndEdit();
                
                string sig = (string)row.Cells[seSig.Index].Value;

                if (sig == null || sig.Length < 2 || row.Cells[seEvent.Index].Value == null)
                  continue;
                
                SignalEvents se = (SignalEvents)row.Cells[seEvent.Index].Value ;

                double time = this.qtyProvider.GetDGRawValue(seTime, row.Index);
                // The signal number is read from the second character of the menu's description,
                // so that character must be a digit from 1 to 4. Descriptions shorter than two
                // characters are skipped above.
                int sigNum = int.Parse(sig.Substring(1,1)) - 1;
                int dataptno = DataPointNumber(time, sigNum);

                // If we get a negative dataptno, it means the input time was too small to deserve an event,
                // so the user intends to delete the event, not add time to it.
                // It is no error to ignore it. (The grid will be cleaned up, eventuall, when column validation.

                if (dataptno >= 0)
                {
                    try
                    {
                        m_GC.ContextualMethod.supplement.signalTimeEvents[sigNum].AddEvent(dataptno, se);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Might be a bit fragile, but it will do for now.
                        if (!warned)
                            ShowTooManyEventsWarning();
                        warned = true;
                    }
                }
            }
        }
    }

    // event facility is brought up on section change, so we load from Method into UI.

    private void SetSignalEvents()
    {
        m_refreshing++;
        try
        {
            // Under Mono the edit is ended first: Clear cannot move the current cell off a row
            // that is still being edited and leaves it pointing at a removed row.
            dgSignalEvents.CancelEdit();
            dgSignalEvents.Rows.Clear();

            if (m_GC.ContextualMethod.supplement.signalTimeEvents != null)
            {
                for (int n = 0; n < m_GC.ContextualMethod.supplement.signalTimeEvents.Length; n++)
                    if (this.m_EventableSignals[n])
                    {
                        string sigdesc = m_menus[n].GetSignalDescription();

                        foreach (SignalTimeTableRow tt in m_GC.ContextualMethod.supplement.signalTimeEvents[n].Events)
                        {
                            // The stored event time is a data-point index, so it is turned back
                            // into minutes for display.
                            double row = DataPointNumber(tt.Time, n);
                            if (row < 0)
                                continue; // a real fringe case.

                            SignalEvents type = tt.Event;

                            // Seek the corresponding event, as it can also mean 'None', which
                            // is crazy talk at the moment.

                            SignalEventItem v = null;
                            foreach (SignalEventItem s in this.seEvent.Items)
                                if (s.EventId == type)
                                {
                                    v = s;
                                    break;
                                }

                            if (v != null)
                            {
                                int r = dgSignalEvents.Rows.Add();
                                dgSignalEvents[seSig.Index, r].Value = sigdesc;
                                qtyProvider.SetDGRawValue(seTime, r, row);
                                dgSignalEvents[seEvent.Index, r].Value = type;
                            }
                        }
                    }
                ResetCurrentGridCell();
            }

            // The table is usable only when at least one assigned signal is eventable.
            if (this.seSig.Items.Count > 0)
            {
                lblSignalEventTable.Text = StringsUI.SignalTableEnabled;
                dgSignalEvents.Enabled = true;
            }
            else
            {
                lblSignalEventTable.Text = StringsUI.SignalTableDisabled;
                dgSignalEvents.Enabled = false;
            }

        }
        finally
        {
            m_refreshing--;
        }
    }

    private void ResetCurrentGridCell()
    {
        // Toggling the scroll bars forces the grid to recompute them after its rows have been
        // replaced.
        this.dgSignalEvents.ScrollBars = ScrollBars.None;
        this.dgSignalEvents.ScrollBars = ScrollBars.Vertical;
        dgSignalEvents.CurrentCell = dgSignalEvents[0, dgSignalEvents.Rows.Count - 1];
        dgSignalEvents.FirstDisplayedScrollingRowIndex = dgSignalEvents.Rows.Count - 1;
    }

    // special case.  If m_mustHaveSignal is true, do this.
    private void FixNullSelections()
    {                    
        if (!m_mustHaveSignal)
            return;

        foreach (SignalMenu menu in m_menus)
            if (menu.IsSignalSelected())
                return;

        signalMenu0.SelectFirstSignal();
       
    }

    // Rebuild the menus only when the set of defined columns has changed.
    private void SetNewMenus(GasChromatograph oldGC, GasChromatograph newGC)
    {
        // new  : check for change among ALL columns
        int gn = newGC.GCColumns.ColumnConfiguration.Length;

        int notequal = 0;
        // On the first call every entry differs, so the menus are always built once. Later calls
        // rebuild only when a column's defined state has flipped.
        if (m_oldColumns == null)
        {
            m_oldColumns = new bool[gn];
            notequal++;
        }
        for (int i = 0; i < gn; ++i)
            if (newGC.GCColumns.IsColumnDefined(i) != m_oldColumns[i])
            {
                // Flips the stored state to match the new one, since the two values differed.
                m_oldColumns[i] = !m_oldColumns[i];
                notequal++;
            }
        if (notequal > 0)
        {
            // Rebuild each of menus
            for(int i=0; i<m_menus.Length; ++i)
                m_menus[i].SetMenu(newGC,i+1);
        }
    }

    // This setter establishes context and loads all menu contents and selections from the method.

    public override GasChromatograph GC
    {
        set
        {
            if (value == null || value.ContextualMethod == null || value.ContextualMethod.supplement == null || value.ContextualMethod.supplement.signal == null)
                return;

            try
            {
                m_refreshing++;

                // Runs before m_GC is replaced; it compares column definitions against
                // m_oldColumns, not against the previous GC.
                SetNewMenus(m_GC, value);
                this.m_GC = value;

                if (null == this.m_GC.Detectors || this.m_GC.Detectors.Length <= 0)
                    ShowSignalEvents(false);

                // Older methods may hold fewer signals and saved flags than there are menus, so the
                // arrays are padded (with null and false) before they are indexed below.
                if (m_GC.ContextualMethod.supplement.signalIsSaved.Length < m_menus.Length)
                {
                    bool[] isSaved = new bool[m_menus.Length];
                    m_GC.ContextualMethod.supplement.signalIsSaved.CopyTo(isSaved, 0);
                    m_GC.ContextualMethod.supplement.signalIsSaved = isSaved;
                }
                if (m_GC.ContextualMethod.supplement.signal.Length < m_menus.Length)
                    Array.Resize(ref m_GC.ContextualMethod.supplement.signal, m_menus.Length);
                // Select loads from method into UI. -----------------------------------------

                // Get current selection from GCContextualMethod 
                SubscribeToDataRequestZeroInfo[] Ze = m_GC.ContextualMethod.supplement.signalZero;
                
                for (int i = 0; i < m_menus.Length; i++)
                {
                    if (i >= m_GC.ContextualMethod.supplement.signal.Length)
                        break; // to cover us in case these disagree.

                    // Zero info is optional per signal; a missing entry is passed as null.
                    SubscribeToDataRequestZeroInfo z = (Ze != null && i < Ze.Length) ? Ze[i] : null;

                    DriverSignalSpecification dss =
                       new DriverSignalSpecification(
                            m_GC.ContextualMethod.supplement.signal[i],
                            m_GC.ContextualMethod.supplement.signalIsSaved[i],
                            z);

                    m_menus[i].SetSelection(dss);
                }
                FixNullSelections();

                // When the method carries a fifth signal entry, its P3 value sets the slider in
                // place of firstSamplePreferences. The result is clamped to 0 through the number
                // of menus, which is what the slider range allows.
                int n = m_GC.ContextualMethod.supplement.firstSamplePreferences;
                if (m_GC.ContextualMethod.supplement.signal.Length > 4)
                    n = (int)m_GC.ContextualMethod.supplement.signal[4].P3;

                if (n < 0)
                    n = 0;
                if (n > m_menus.Length)
                    n = m_menus.Length; // Can't tell, and won't extract anyway.
                SetDualSelection(n);

                SetupSignalEventGrid();
                SetSignalEvents();

            }
            finally
            {
                m_refreshing--;
            }
        }
    }

	// the labels change
	void OnDualChanged(object sender, EventArgs e)
	{
		// The slider runs from -4 to 0 and holds the negated index of the first back-sample menu.
		// At value -2, menus 0 and 1 take the front sample and menus 2 and 3 take the back. At 0,
		// all four take the back; at -4, none do.
		for(int i = 0; i < m_menus.Length; ++i)
			m_menus[i].BackSample = (i + trackDual.Value >= 0);
		// Shifts the Front/Back caption down one menu pitch per step of the slider; at value -2 it
		// sits two rows below its designed position.
		this.txtDual.Top = m_dualPosition - trackDual.Value * (m_menus[1].Top - m_menus[0].Top);
	}


	private void SetDualSelection(int index)
	{
        // Stored negated so that index 0 to 4 fits the slider's range of -4 to 0. Extract negates
        // it again to get the method value.
        this.trackDual.Value = -index;
	}

	private void trackDual_MouseEnter(object sender, EventArgs e)
	{
		this.txtDual.Visible = true;
	}

	private void trackDual_MouseLeave(object sender, EventArgs e)
	{
		this.txtDual.Visible = false;
	}
    }
}
