using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using System.Linq;

namespace App
{
    /// <summary>
    /// Links Vault property definitions to the controls of a form, fills the controls from property
    /// values and derives the property changes made in the controls.
    /// </summary>
    internal sealed class PropertyFormBinder
    {
        #region Class Members
        Dictionary<Control, PropDef> m_control2PropDef = new Dictionary<Control, PropDef>();
        Dictionary<Control, PropDef> m_actualControl2PropDef = new Dictionary<Control, PropDef>();
        Dictionary<Control, String> m_copy2Report = new Dictionary<Control, String>();
        #endregion

        #region Class Constructor and Methods
        /// <summary>
        /// Creates an instance of the binder for the entity provided.
        /// </summary>
        /// <param name="windowID">The id of the entity whose properties are edited.</param>
        public PropertyFormBinder(long windowID)
        {
            EntityId = windowID;
        }

        /// <summary>
        /// The id of the entity whose properties are edited.
        /// </summary>
        public long EntityId { get; set; }

        /// <summary>
        /// This method is called to link the controls to the property definitions based on the mappings provided.
        /// </summary>
        /// <param name="propInst">the mappings of the property name to the control and the container control.</param>
        /// <param name="propDefInfos">The array of property definitions.</param>
        public void BindMappings(Tuple<string, Control, Control>[] propInst, PropDefInfo[] propDefInfos)
        {
            foreach (var p_Prop in propInst)
            {
                var l_PropDef = propDefInfos.FirstOrDefault(p => p.PropDef.DispName == p_Prop.Item1);
                this.BindControl(l_PropDef, p_Prop.Item2, p_Prop.Item3, true, false);
            }
        }

        /// <summary>
        /// This method is called to link an individual propDef to a control.
        /// </summary>
        /// <param name="propDefInfo">The property definition.</param>
        /// <param name="control">The control</param>
        /// <param name="actualcontrol">Optional container control</param>
        /// <param name="rebind">True to remove existing links of the property and the controls first.</param>
        /// <param name="keepText">True to remember the current text of the container control.</param>
        public void BindControl(PropDefInfo propDefInfo, Control control, Control actualcontrol, bool rebind = true, bool keepText = false)
        {
            if (propDefInfo == null)
            {
                return;
            }

            try
            {
                if (rebind)
                {
                    this.UnbindControl(propDefInfo.PropDef, control, actualcontrol);
                }

                if (control != null)
                {
                    if (rebind)
                    {
                        this.m_control2PropDef[control] = propDefInfo.PropDef;
                    }

                    if (propDefInfo.PropDef.Typ == DataType.Numeric)
                    {
                        control.Validating += new System.ComponentModel.CancelEventHandler(this.m_Box_Validating);
                    }

                    if (control is ComboBox)
                    {
                        if ((control as ComboBox).DataSource == null)
                        {
                            ComboBox l_Box = (ComboBox)control;
                            if (!l_Box.Items.Contains(String.Empty))
                            {
                                l_Box.Items.Add(String.Empty);
                            }

                            if (propDefInfo.ListValArray != null)
                            {
                                l_Box.Items.AddRange(propDefInfo.ListValArray.Where(v => !l_Box.Items.Contains(v)).ToArray());
                                l_Box.DroppedDown = false;
                                PropConstr l_LOV = null;
                                if (propDefInfo.PropConstrArray != null)
                                {
                                    l_LOV = propDefInfo.PropConstrArray.Where(p => p.PropConstrTyp == PropConstrTyp.EnforceListOfValues).FirstOrDefault();
                                }
                                if (l_LOV != null && l_LOV.Val == "YesNo")
                                {
                                    l_Box.DropDownStyle = ComboBoxStyle.DropDownList;
                                }
                                else
                                {
                                    l_Box.DropDownStyle = ComboBoxStyle.DropDown;
                                }
                            }
                            else if (propDefInfo.PropDef.Typ == DataType.Bool)
                            {
                                if (!l_Box.Items.Contains(bool.TrueString))
                                {
                                    l_Box.Items.Add(bool.TrueString);
                                    l_Box.Items.Add(bool.FalseString);
                                }
                                l_Box.DropDownStyle = ComboBoxStyle.DropDownList;
                            }
                        }
                    }
                }

                if (actualcontrol != null)
                {
                    this.m_actualControl2PropDef[actualcontrol] = propDefInfo.PropDef;
                    if (keepText)
                    {
                        m_copy2Report[actualcontrol] = actualcontrol.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error in calling LinkProp: {0}{1}{2}", propDefInfo.PropDef.DispName, Environment.NewLine, ex.Message));
            }
        }

        /// <summary>
        /// This method gets the propDefs linked to the controls.
        /// </summary>
        public PropDef[] GetPropDefs()
        {
            return (from entry in m_control2PropDef select entry.Value).ToArray();
        }

        /// <summary>
        /// This method gets the control based on the propDef display name.
        /// </summary>
        /// <param name="argName">The display name of the property.</param>
        /// <param name="inputCtrl">True to search the input controls, false to search the container controls.</param>
        public Control FindControl(string argName, bool inputCtrl = true)
        {
            return (from entry in (inputCtrl ? m_control2PropDef : m_actualControl2PropDef) where entry.Value.DispName == argName select entry.Key).FirstOrDefault();
        }

        /// <summary>
        /// This method finds the propDef linked to the control provided.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>The property definition.</returns>
        public PropDef GetPropDef(Control control)
        {
            if (!this.m_control2PropDef.ContainsKey(control))
            {
                return null;
            }

            return this.m_control2PropDef[control];
        }

        /// <summary>
        /// This method removes the links of the controls and of the property definition provided.
        /// </summary>
        /// <param name="propDef">The property definition.</param>
        /// <param name="control">The control.</param>
        /// <param name="actualcontrol">Optional container control</param>
        public void UnbindControl(PropDef propDef, Control control, Control actualcontrol)
        {
            if (control != null)
            {
                if (this.m_control2PropDef.ContainsKey(control))
                {
                    if (this.m_control2PropDef[control].Typ == DataType.Numeric)
                    {
                        control.Validating -= new System.ComponentModel.CancelEventHandler(this.m_Box_Validating);
                    }
                    this.m_control2PropDef.Remove(control);
                }
            }

            if (actualcontrol != null)
            {
                if (this.m_actualControl2PropDef.ContainsKey(actualcontrol))
                {
                    this.m_actualControl2PropDef.Remove(actualcontrol);
                }
                if (this.m_copy2Report.ContainsKey(actualcontrol))
                {
                    this.m_copy2Report.Remove(actualcontrol);
                }
            }

            if (propDef != null)
            {
                KeyValuePair<Control, PropDef>[] l_Entries = this.m_control2PropDef.Where(p => p.Value.Id == propDef.Id).ToArray();
                foreach (var l_Entry in l_Entries)
                {
                    if (l_Entry.Value.Typ == DataType.Numeric)
                    {
                        l_Entry.Key.Validating -= new System.ComponentModel.CancelEventHandler(this.m_Box_Validating);
                    }
                    this.m_control2PropDef.Remove(l_Entry.Key);
                }

                l_Entries = this.m_actualControl2PropDef.Where(p => p.Value.Id == propDef.Id).ToArray();
                foreach (var l_Entry in l_Entries)
                {
                    this.m_actualControl2PropDef.Remove(l_Entry.Key);
                }
            }
        }

        /// <summary>
        /// This method populates the controls from the property values provided.
        /// </summary>
        /// <param name="entities">The property values.</param>
        /// <param name="propDefs">Optional property definitions that limit the values used.</param>
        public void ApplyInstanceValues(PropInst[] entities, PropDef[] propDefs = null)
        {
            long[] l_AttDefIds = entities.Select(p => p.PropDefId).Distinct().ToArray();
            if (propDefs != null)
            {
                l_AttDefIds = propDefs.Select(p => p.Id).Distinct().ToArray();
            }

            foreach (var l_CurKey in this.m_control2PropDef.Keys)
            {
                var l_PropDef = entities.Where(p => p.PropDefId == m_control2PropDef[l_CurKey].Id && l_AttDefIds.Contains(p.PropDefId)).DefaultIfEmpty(new PropInst()).FirstOrDefault();

                if (l_PropDef.PropDefId != 0)
                {
                    object l_Value = l_PropDef.Val;
                    if (!this.SetControlValue(l_CurKey, l_Value))
                    {
                        l_CurKey.Text = (l_Value ?? "").ToString();
                    }
                }
            }
        }

        /// <summary>
        /// This method restores the container controls into their original state.
        /// </summary>
        public void ClearBindings()
        {
            foreach (Control l_Control in this.m_actualControl2PropDef.Keys)
            {
                l_Control.Text = this.m_actualControl2PropDef[l_Control].DispName.Replace("&", "&&");
            }

            foreach (Control l_Control in this.m_copy2Report.Keys)
            {
                l_Control.Text = this.m_copy2Report[l_Control];
            }
        }

        /// <summary>
        /// This method retrieves the changes made to the properties.
        /// </summary>
        /// <param name="idForProps">The entity ids for the changes.</param>
        /// <param name="propDefChanges">The changes</param>
        /// <param name="tracker">Optional tracker that limits the controls to those that changed.</param>
        public void CollectChangedParams(out long[] idForProps, out PropInstParamArray propDefChanges, IDirtyControlTracker tracker = null)
        {
            List<long> idList = new List<long>();
            List<PropInstParam> updates = new List<PropInstParam>();

            Control[] l_Controls = this.m_control2PropDef.Keys.ToArray();
            if (tracker != null)
            {
                l_Controls = l_Controls.Where(p => tracker.DirtyControls.Contains(p)).ToArray();
            }

            foreach (Control l_Control in l_Controls)
            {
                if (!new string[] { "File Lifecycle Definition", "Lifecycle State ID" }.Contains(this.GetPropDef(l_Control).SysName))
                {
                    idList.Add(this.EntityId);

                    object l_ControlValue;
                    if (this.GetControlValue(l_Control, out l_ControlValue) == false)
                    {
                        if (l_Control.Text.Trim() != String.Empty)
                        {
                            l_ControlValue = l_Control.Text.Trim();

                            DateTime l_Date;
                            if (this.m_control2PropDef[l_Control].Typ == DataType.DateTime)
                            {
                                if (DateTime.TryParse((string)l_ControlValue, out l_Date) == true)
                                {
                                    l_ControlValue = l_Date.Date;
                                }
                            }
                        }
                    }
                    if (l_ControlValue != null)
                    {
                        if (this.m_control2PropDef[l_Control].Typ == DataType.String)
                        {
                            l_ControlValue = l_ControlValue.ToString().Replace(Environment.NewLine, "");
                        }
                    }

                    PropInstParam l_Param = new PropInstParam();
                    l_Param.PropDefId = this.m_control2PropDef[l_Control].Id;
                    l_Param.Val = l_ControlValue;

                    updates.Add(l_Param);
                }
            }

            idForProps = idList.ToArray();
            PropInstParamArray l_ParamArr = new PropInstParamArray();
            l_ParamArr.Items = updates.ToArray();
            propDefChanges = (l_ParamArr);
        }
        #endregion
        #region Class Event Handlers
        /// <summary>
        /// Triggered when a numeric property is being validated by the control.
        /// </summary>
        /// <param name="sender">The sender of this event</param>
        /// <param name="e">Details about the event.</param>
        private void m_Box_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string l_Text = ((Control)sender).Text;

            if (l_Text == String.Empty)
            {
                return;
            }

            DataType l_Type = this.m_control2PropDef[(Control)sender].Typ;

            if (l_Type == DataType.Numeric)
            {
                if (!TextUtils.IsDecimal(l_Text))
                {
                    MessageDialogs2.ShowError("Twenty 360", "Text Length greater than permitted Block/ Attribute Length");
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// This method gets the controlValue based on the control type provided.
        /// </summary>
        /// <param name="p_Control">The control.</param>
        /// <param name="v_ControlValue">The value of the control.</param>
        /// <returns>True if the value was taken from the control, otherwise false.</returns>
        private bool GetControlValue(Control p_Control, out object v_ControlValue)
        {
            if (p_Control.Tag != null)
            {
                if (p_Control is ComboBox)
                {
                    if (((ComboBox)p_Control).DataSource != null)
                    {
                        v_ControlValue = ((ComboBox)p_Control).SelectedValue;
                        return true;
                    }
                }
            }

            if (p_Control is CheckBox)
            {
                v_ControlValue = ((CheckBox)p_Control).Checked;
                return true;
            }

            v_ControlValue = null;
            return false;
        }

        /// <summary>
        /// This method sets the value of the control based on the control type provided.
        /// </summary>
        /// <param name="p_Control">The control.</param>
        /// <param name="p_Value">The new value of the property.</param>
        /// <returns>True if the value was set, otherwise false.</returns>
        private bool SetControlValue(Control p_Control, object p_Value)
        {
            if (p_Control.Tag != null)
            {
                if (p_Control is ComboBox)
                {
                    if (((ComboBox)p_Control).DataSource != null)
                    {
                        if (p_Value != null)
                        {
                            if (((ComboBox)p_Control).SelectedValue != p_Value)
                            {
                                ((ComboBox)p_Control).SelectedValue = p_Value;
                            }
                        }
                        return true;
                    }
                }
            }

            if (p_Control is CheckBox)
            {
                bool l_Checked = false;
                if (p_Value != null)
                {
                    if (!bool.TryParse(p_Value.ToString(), out l_Checked))
                    {
                        l_Checked = false;
                    }
                }
                ((CheckBox)p_Control).Checked = l_Checked;
                return true;
            }

            return false;
        }
        #endregion
    }
}
