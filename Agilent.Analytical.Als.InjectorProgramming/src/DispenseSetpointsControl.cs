/*
 * Edits a DispenseCommand through a user control. Callers set SamplerCommand and AlsConfig, then
 * call InitializeFromConfig. That call takes the syringe volumes from the config, sets units and
 * ranges on the text boxes through the QuantityProvider, and fills each box from the command,
 * turning the stored integers into display values with the chosen tower's syringe volume. After
 * that, the Validated and SelectedIndexChanged handlers write edits back into the command; an
 * empty box is stored as int.MaxValue, or as NaN for the offset. Changing the tower re-derives
 * ranges and displayed values for the other syringe, and the bInit flag keeps handlers from
 * writing while initialisation is running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Workspace containing the configuration controls for a DispenseCommand.
    /// </summary>
    public partial class DispenseSetpointsControl : UserControl, ISamplerCommandEditor
    {
        //====================================================================

        #region // for Sampler

        #region //Fields

        DispenseCommand m_dispenseCommand;
        
        /// <summary>
        /// 两个针管的容积
        /// </summary>
        double[] SyringeVolume;

        /// <summary>
        /// 当前的针管索引
        /// </summary>
        int currentTowerIndex;

        /// <summary>
        /// 针管的当前吸液速度
        /// </summary>
        int currentDrawSpeed;

        /// <summary>
        /// 针管的当前分配液速度
        /// </summary>
        int currentDispSpeed;

        /// <summary>
        /// 针管当前的吸液容量
        /// </summary>
        int currentVolume;

        /// <summary>
        /// 空气间距
        /// </summary>
        int currentAirGap;

        /// <summary>
        /// 表示正在从方法文件读取当前DispenseCommand，其结果都不能影响当前DispenseCommand
        /// </summary>
        bool bInit;

        /// <summary>
        /// 当前的针管位置
        /// </summary>
        TowerLocation currentTowerLocation = TowerLocation.FR;

        #endregion

        #region //Properties and Events

        #region // ISamplerComman Members
        
        /// <summary>
        /// 具体的ScCommand子类，编辑完后，返回此ScCommand
        /// </summary>
        [CLSCompliant(false)]
        public ISamplerCommand SamplerCommand
        {
            get
            {
                return m_dispenseCommand;
            }
            set
            {
                // A null value, or any object that is not a DispenseCommand, is ignored and the
                // previous command is kept. The constructor assigns a fresh DispenseCommand, so
                // m_dispenseCommand is not null after construction.
                DispenseCommand p = value as DispenseCommand;

                if (p != null)
                {
                    m_dispenseCommand = p;
                }
            }
        }

        /// <summary>
        /// 当前的AlsConfig
        /// </summary>
        AlsSamplePrepConfig m_alsConfig;

        /// <summary>
        /// 当前的AlsConfig
        /// </summary>
        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            get
            {
                return m_alsConfig;
            }
            // Assigning the config does not update any control. InitializeFromConfig must run
            // afterwards, and that method reads Tower[0] and Tower[1] from this config without
            // checking for null.
            set
            {
                m_alsConfig = value;
            }
        } 
        
        #endregion
        #endregion
        #endregion
        //====================================================================


        /// <summary>
        /// Constructor.
        /// </summary>
        public DispenseSetpointsControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The empty prompts below make a blank box show the "use method value" text. A blank
            // box reads back as NaN, which the Validated handlers store as int.MaxValue.
            qtyProvider.StartupBinding();

            // set up validation error handling
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            qtyProvider.SetEmptyPrompt(txtDispenseVolume, CommandClasses.Resources.Str_Use_method_value);

            qtyProvider.SetEmptyPrompt(txtDispenseOffset, CommandClasses.Resources.Str_Use_method_value);

            qtyProvider.SetEmptyPrompt(txtDispenseDispSpeed, CommandClasses.Resources.Str_Use_method_value);

            qtyProvider.SetEmptyPrompt(txtDispenseDrawSpeed, CommandClasses.Resources.Str_Use_method_value);

            qtyProvider.SetEmptyPrompt(txtDispenseDelay, CommandClasses.Resources.Str_Use_method_value);

            qtyProvider.SetEmptyPrompt(txtDispenseAirGap, CommandClasses.Resources.Str_Use_method_value);
            //Make sure that we have a DispenseCommand for our DataSource
            SamplerCommand = new DispenseCommand();
        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validation should check all child controls also.
        /// </summary>
        public override bool ValidateChildren()
        {
            // Only the QuantityProvider's state decides the result; the base ValidateChildren is
            // not called, so the combo boxes play no part in it.
            return qtyProvider.AreOK();
        }

        #region //Method

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitializeFromConfig()
        {
            //防止其他控件在未初始化完毕之前影响Command值
            bInit = true;

            // The tower combo is given the config before its own InitializeFromConfig and before
            // its Value is set from the command.
            m_dispenseCommand.AlsConfig = m_alsConfig;
            cboDispenseTower.AlsConfig = m_alsConfig;
            cboDispenseTower.InitializeFromConfig();
            cboDispenseTower.EnableDataSource(true);
            cboDispenseTower.Value = m_dispenseCommand.Tower;

            // A new command defaults to BK when the first tower is absent. Loaded commands
            // keep their stored tower.
            if (m_dispenseCommand.NewCommand && !m_alsConfig.Tower[0].Present)
            {
                m_dispenseCommand.Tower = TowerLocation.BK;
            }

            // Index 0 holds the syringe volume for tower FR and index 1 the volume for tower BK,
            // the same mapping used by currentTowerIndex. The config must therefore contain at
            // least two towers.
            SyringeVolume = new double[2];
            SyringeVolume[0] = m_alsConfig.Tower[0].SyringeVolume;
            SyringeVolume[1] = m_alsConfig.Tower[1].SyringeVolume;

            //当前的针管位置
            currentTowerLocation = m_dispenseCommand.Tower;
            // These copies are kept in stored units. When the tower changes,
            // cboDispenseTower_SelectedIndexChanged uses them to redisplay the speeds with the new
            // syringe volume.
            currentDispSpeed = m_dispenseCommand.DispenseSpeed;
            currentDrawSpeed = m_dispenseCommand.DrawSpeed;
            currentAirGap = m_dispenseCommand.AirGap;

            //初始化Tower的位置
            if (m_dispenseCommand.Tower == TowerLocation.FR)
            {
                // Only FR and BK set the index. Any other tower value leaves currentTowerIndex at
                // its previous value, which is 0 on first use.
                cboDispenseFromTurretPos.SetTurretPositions(m_alsConfig, 0);
                cboDispenseToTurretPos.SetTurretPositions(m_alsConfig, 0);
                currentTowerIndex = 0;
            }
            else if (m_dispenseCommand.Tower == TowerLocation.BK)
            {
                cboDispenseFromTurretPos.SetTurretPositions(m_alsConfig, 1);
                cboDispenseToTurretPos.SetTurretPositions(m_alsConfig, 1);
                currentTowerIndex = 1;
            }
            // Data binding is switched on only after the position lists are filled, so the From
            // and To values assigned below can be matched against the lists.
            cboDispenseFromTurretPos.EnableDataSource(true);
            cboDispenseToTurretPos.EnableDataSource(true);

            //Set the display Unit
            qtyProvider.SetDisplayUnits(txtDispenseOffset, GC7890.u18N.millimeter);
            // The offset is stored in raw units and shown in millimetres scaled by 0.1, so a
            // stored 25 is displayed as 2.5 mm.
            qtyProvider.SetDisplayMultiplier(txtDispenseOffset, 0.1);

            //Set Minimum and Maximum values on the edits only --NOT ON THE DispenseCommand!
            qtyProvider.SetRange(txtDispenseVolume, 0, SyringeVolume[currentTowerIndex] * 1000D / 100D);

            qtyProvider.SetDisplayUnits(txtDispenseDelay, GC7890.u18N.second);

            qtyProvider.SetDisplayUnits(txtDispenseDispSpeed, CommandClasses.Resources.Str_microliterspermin);

            qtyProvider.SetDisplayUnits(txtDispenseDrawSpeed, CommandClasses.Resources.Str_microliterspermin);

            // These ranges replace the designer limits and depend on the syringe. With
            // SyringeVolume 10, the volume box accepts 0 to 100 and the air gap box accepts 0 to
            // 1.
            qtyProvider.SetRange(txtDispenseAirGap, 0, SyringeVolume[currentTowerIndex] * 10 / 100D);

            // The speed ranges must be set before the speed boxes receive values, because both use
            // the same currentTowerIndex.
            SetSampleWashesRanges();

            // Setting these values raises SelectedIndexChanged, but bInit is still true, so the
            // handlers do not write back to the command.
            cboDispenseFromTurretPos.Value = m_dispenseCommand.From;
            cboDispenseToTurretPos.Value = m_dispenseCommand.To;

            //Determine the volume
            currentVolume = m_dispenseCommand.Volume;
            // int.MaxValue means the method value is used. NaN leaves the box empty, and the box
            // then shows its prompt.
            if (m_dispenseCommand.Volume == int.MaxValue)
            {
                qtyProvider.SetRawValue(txtDispenseVolume, double.NaN);
            }
            else
            {
                // Volume is stored in hundredths of the syringe volume. With SyringeVolume 10, a
                // stored 50 is displayed as 5.
                qtyProvider.SetRawValue(txtDispenseVolume, m_dispenseCommand.Volume * SyringeVolume[currentTowerIndex] / 100D);
            }

            // set the 'Offset' edit box

            //Determine the ZOffset
            if (double.IsNaN(m_dispenseCommand.Offset))
                qtyProvider.SetRawValue(txtDispenseOffset, double.NaN);
            else
                qtyProvider.SetRawValue(txtDispenseOffset, m_dispenseCommand.Offset);

            // Determine the DrawSpeed
            if (m_dispenseCommand.DrawSpeed == int.MaxValue)
                qtyProvider.SetRawValue(txtDispenseDrawSpeed, double.NaN);
            else
                qtyProvider.SetRawValue(txtDispenseDrawSpeed, Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / m_dispenseCommand.DrawSpeed));

            // Determine the Dispense Speed
            if (m_dispenseCommand.DispenseSpeed == int.MaxValue)
                qtyProvider.SetRawValue(txtDispenseDispSpeed, double.NaN);
            else
                qtyProvider.SetRawValue(txtDispenseDispSpeed, Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / m_dispenseCommand.DispenseSpeed));

            // Determine the Viscosity Delay
            if (m_dispenseCommand.ViscosityDelay == int.MaxValue)
                qtyProvider.SetRawValue(txtDispenseDelay, double.NaN);
            else
                qtyProvider.SetRawValue(txtDispenseDelay, m_dispenseCommand.ViscosityDelay);

            // Determine the Air Gap
            if (m_dispenseCommand.AirGap == int.MaxValue)
                qtyProvider.SetRawValue(txtDispenseAirGap, double.NaN);
            else
                qtyProvider.SetRawValue(txtDispenseAirGap, m_dispenseCommand.AirGap * SyringeVolume[currentTowerIndex] / 100D);

            //because "Use Method Value" is not OK in most cases:
            qtyProvider.AreOK();

            // Tower changes reach the command and the ranges only after this point.
            bInit = false;
        }

        /// <summary>
        /// 设置抽液速度和注液速度的值域
        /// </summary>
        void SetSampleWashesRanges()
        {
            // Speeds are shown as 6000 × syringe volume ÷ stored value, so these limits follow the
            // syringe. With SyringeVolume 10, the draw range is 0.6 to 600 and the dispense range
            // is 0.6 to 6000. The lower limits are then raised to 1.
            double drawSpeedmin = 6000D * SyringeVolume[currentTowerIndex] / 100000D;
            double drawSpeedmax = 6000D * SyringeVolume[currentTowerIndex] / 100D;

            double dispenseSpeedmin = 6000D * SyringeVolume[currentTowerIndex] / 100000D;
            double dispenseSpeedmax = 6000D * SyringeVolume[currentTowerIndex] / 10D;

            // This clamp keeps the minimum at 1, matching the designer minimum for both speed
            // boxes.
            if (drawSpeedmin < 1D)
            {
                drawSpeedmin = 1D;
            }

            if (dispenseSpeedmin < 1D)
            {
                dispenseSpeedmin = 1D;
            }

			qtyProvider.SetRange(txtDispenseDrawSpeed, drawSpeedmin, drawSpeedmax);
			qtyProvider.SetRange(txtDispenseDispSpeed, dispenseSpeedmin, dispenseSpeedmax);
        }
        
        #endregion

        #region // event handler

        #region // for Sampler

        #region // 当相应的内容发送变化时，修改Command的值（方法参数参考配置文件）
        void txtDispenseVolume_Validated(object sender, EventArgs e)
        {
            // An empty box sets both the command and the cached value to int.MaxValue, the marker
            // for the method value.
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseVolume)))
            {
                m_dispenseCommand.Volume = currentVolume = int.MaxValue;
            }
            else
            {
                // The text of the box value is compared with the text of the value the command
                // already implies. A box that was left unchanged therefore does not rewrite the
                // stored integer.
                String str1 = Convert.ToString(qtyProvider.GetRawValue(txtDispenseVolume));
                String str2 = Convert.ToString(m_dispenseCommand.Volume * SyringeVolume[currentTowerIndex] / 100D);

                if (str1 != str2)
                {
                    // The cast truncates toward zero, and the box is then refreshed with the
                    // rounded value. With SyringeVolume 10, an entry of 3.33 stores (int)33.3 = 33
                    // and redisplays 3.3.
                    m_dispenseCommand.Volume = currentVolume = (int)(qtyProvider.GetRawValue(txtDispenseVolume) * 100D / SyringeVolume[currentTowerIndex]);

                    //Set the raw value of double in edits, Ensure precision.
                    qtyProvider.SetRawValue(txtDispenseVolume, m_dispenseCommand.Volume * SyringeVolume[currentTowerIndex] / 100D);
                }
            }
        }

        void txtDispenseOffset_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseOffset)))
            {
                m_dispenseCommand.Offset = double.NaN;
            }
            else
            {
                String str1 = Convert.ToString(qtyProvider.GetRawValue(txtDispenseOffset));
                String str2 = Convert.ToString(m_dispenseCommand.Offset);

                if (str1 != str2)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // number. The offset is therefore kept as a whole raw value even though the
                    // field is a double.
                    m_dispenseCommand.Offset = Convert.ToInt32(qtyProvider.GetRawValue(txtDispenseOffset));

                    //Set the raw value of double in edits, Ensure precision.
                    qtyProvider.SetRawValue(txtDispenseOffset, m_dispenseCommand.Offset);
                }
            }
        }

        void txtDispenseDrawSpeed_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseDrawSpeed)))
            {
                m_dispenseCommand.DrawSpeed = currentDrawSpeed = int.MaxValue;
            }
            else
            {
                // The box value is turned back into a stored speed before the comparison, so the
                // comparison is done in stored units and not in display units.
                String str1 = Convert.ToString(6000D * SyringeVolume[currentTowerIndex] / Convert.ToInt32(qtyProvider.GetRawValue(txtDispenseDrawSpeed)));
                String str2 = Convert.ToString(m_dispenseCommand.DrawSpeed);

                if (str1 != str2)
                {
                    // Both casts truncate, and the box is then recomputed from the stored integer.
                    // With SyringeVolume 10, an entry of 700 stores (int)(60000 / 700) = 85 and
                    // redisplays Convert.ToInt32(60000 / 85) = 706.
                    m_dispenseCommand.DrawSpeed = currentDrawSpeed = (int)((6000D * SyringeVolume[currentTowerIndex]) / (int)(qtyProvider.GetRawValue(txtDispenseDrawSpeed)));
                    // The cache is updated together with the command, so a later tower switch
                    // redisplays this speed correctly.
                    qtyProvider.SetRawValue(txtDispenseDrawSpeed, (Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / m_dispenseCommand.DrawSpeed)));
                }
            }
        }

        void txtDispenseDispSpeed_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseDispSpeed)))
            {
                m_dispenseCommand.DispenseSpeed = currentDispSpeed = int.MaxValue;
            }
            else
            {
                String str1 = Convert.ToString(6000D * SyringeVolume[currentTowerIndex] / Convert.ToInt32(qtyProvider.GetRawValue(txtDispenseDispSpeed)));
                String str2 = Convert.ToString(m_dispenseCommand.DispenseSpeed);

                if (str1 != str2)
                {
                    // This uses the same conversion as the draw speed. With SyringeVolume 10, an
                    // entry of 700 stores 85 and shows 706.
                    m_dispenseCommand.DispenseSpeed = currentDispSpeed = (int)((6000D * SyringeVolume[currentTowerIndex]) / (int)(qtyProvider.GetRawValue(txtDispenseDispSpeed)));
                    qtyProvider.SetRawValue(txtDispenseDispSpeed, (Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / m_dispenseCommand.DispenseSpeed)));
                }
            }
        }

        void txtDispenseDelay_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseDelay)))
            {
                m_dispenseCommand.ViscosityDelay = int.MaxValue;
            }
            else
            {
                String str1 = Convert.ToString(qtyProvider.GetRawValue(txtDispenseDelay));
                String str2 = Convert.ToString(m_dispenseCommand.ViscosityDelay);

                if (str1 != str2)
                {
                    // The cast drops any fraction, so a delay of 2.9 is stored and redisplayed as
                    // 2.
                    m_dispenseCommand.ViscosityDelay = (int)qtyProvider.GetRawValue(txtDispenseDelay);

                    //Set the raw value of double in edits, Ensure precision.
                    qtyProvider.SetRawValue(txtDispenseDelay, m_dispenseCommand.ViscosityDelay);
                }
            }
        }

        void txtDispenseAirGap_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtDispenseAirGap)))
            {
                m_dispenseCommand.AirGap = currentAirGap = int.MaxValue;
            }
            else
            {
                // str1 holds the displayed volume while str2 holds the stored integer, so the two
                // strings usually differ and the value is recomputed on each validation.
                String str1 = Convert.ToString(qtyProvider.GetRawValue(txtDispenseAirGap));
                String str2 = Convert.ToString(m_dispenseCommand.AirGap);

                if (str1 != str2)
                {
                    // The air gap uses the same hundredths scale as the volume. With SyringeVolume
                    // 10, an entry of 0.57 stores (int)5.7 = 5 and redisplays 0.5.
                    m_dispenseCommand.AirGap = currentAirGap = (int)(qtyProvider.GetRawValue(txtDispenseAirGap) / SyringeVolume[currentTowerIndex] * 100D);

                    //Set the raw value of double in edits, Ensure precision.
                    qtyProvider.SetRawValue(txtDispenseAirGap, m_dispenseCommand.AirGap * SyringeVolume[currentTowerIndex] / 100D);
                }
            }
        }

        void cboDispenseFromTurretPos_Validated(object sender, EventArgs e)
        {
            // The combo values are copied without conversion, because turret positions need no
            // scaling.
            m_dispenseCommand.From = cboDispenseFromTurretPos.Value;
        }

        void cboDispenseToTurretPos_Validated(object sender, EventArgs e)
        {
            m_dispenseCommand.To = cboDispenseToTurretPos.Value;
        }

        void cboDispenseTower_Validated(object sender, EventArgs e)
        {
            // This writes the tower even during initialisation. Ranges and displays are updated
            // only in SelectedIndexChanged.
            m_dispenseCommand.Tower = cboDispenseTower.Value;
        }
        #endregion

        /// <summary>
        /// 当改变TowerIndex后，开始改变针管的限值
        /// </summary>
        void cboDispenseTower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the combo Value in InitializeFromConfig raises this event. The early return
            // stops a half-built setup from being changed.
            if (bInit)
            {
                return;
            }

            m_dispenseCommand.Tower = cboDispenseTower.Value;

            // Selecting the tower that is already current changes nothing beyond the command's
            // Tower.
            if (cboDispenseTower.Value != currentTowerLocation)
            {
                currentTowerLocation = cboDispenseTower.Value;

                if (currentTowerLocation == TowerLocation.FR)
                {
                    currentTowerIndex = 0;
                }
                else
                {
                    // Any tower other than FR is mapped to the second syringe.
                    currentTowerIndex = 1;
                }

                // Binding is switched off while the position list is rebuilt for the new tower,
                // then switched back on.
                cboDispenseToTurretPos.EnableDataSource(false);
                cboDispenseToTurretPos.SetTurretPositions(m_alsConfig, currentTowerIndex);
                cboDispenseToTurretPos.EnableDataSource(true);

                cboDispenseFromTurretPos.EnableDataSource(false);
                cboDispenseFromTurretPos.SetTurretPositions(m_alsConfig, currentTowerIndex);
                cboDispenseFromTurretPos.EnableDataSource(true);

                // The ranges must be updated before the new display values are set, or those
                // values could fall outside the old syringe's limits.
                SetSampleWashesRanges();
                
                //更改当前的显示值
                if (currentDispSpeed == int.MaxValue)
                {
                    qtyProvider.SetRawValue(txtDispenseDispSpeed, double.NaN);
                }
                else
                {
                    // The stored speed stays the same and only its display is recomputed. If a
                    // stored 100 was shown as 600 with SyringeVolume 10, it is shown as 1200 after
                    // switching to a syringe of volume 20.
                    qtyProvider.SetRawValue(txtDispenseDispSpeed, (Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / currentDispSpeed)));
                }

                //更改当前的显示值
                if (currentDrawSpeed == int.MaxValue)
                {
                    qtyProvider.SetRawValue(txtDispenseDrawSpeed, double.NaN);
                }
                else
                {
                    qtyProvider.SetRawValue(txtDispenseDrawSpeed, (Convert.ToInt32(6000 * SyringeVolume[currentTowerIndex] / currentDrawSpeed)));
                }

                //更改当前的取值
                qtyProvider.SetRange(txtDispenseVolume, 0, SyringeVolume[currentTowerIndex] * 1000D / 100D);

                //更改当前的显示值
                //Determine the volume
                if (m_dispenseCommand.Volume == int.MaxValue)
                {
                    qtyProvider.SetRawValue(txtDispenseVolume, double.NaN);
                }
                else
                {
                    // The stored hundredths are kept, so the displayed volume scales with the new
                    // syringe. A stored 50 is shown as 5 with SyringeVolume 10 and as 10 with
                    // SyringeVolume 20.
                    qtyProvider.SetRawValue(txtDispenseVolume, m_dispenseCommand.Volume * SyringeVolume[currentTowerIndex] / 100D);
                }

                qtyProvider.SetRange(txtDispenseAirGap, 0, SyringeVolume[currentTowerIndex] * 10D / 100D);

                //更改当前的显示值
                // Determine the Air Gap
                if (m_dispenseCommand.AirGap == int.MaxValue)
                {
                    qtyProvider.SetRawValue(txtDispenseAirGap, double.NaN);
                }
                else
                {
                    qtyProvider.SetRawValue(txtDispenseAirGap, m_dispenseCommand.AirGap * SyringeVolume[currentTowerIndex] / 100D);
                }
            }
        }


        #region // 当改变TurretPos值时，确保配置文件里的参数和软件显示的参数一致
        void cboDispenseFromTurretPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This guard stops the From value set during InitializeFromConfig from being written
            // back before the lists and the command are consistent.
            if (!bInit)
            {
                m_dispenseCommand.From = cboDispenseFromTurretPos.Value;
            }
        }

        void cboDispenseToTurretPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bInit)
            {
                // This guard works like the From handler; outside initialisation, each selection
                // change is copied into the command at once.
                m_dispenseCommand.To = cboDispenseToTurretPos.Value;
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
