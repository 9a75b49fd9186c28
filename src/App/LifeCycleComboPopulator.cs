/*
 * Fills a combo box with the lifecycle states reachable from the current state, plus the current
 * state itself, keyed by state id and shown by name. Transitions come from VaultQueries, the
 * combo's existing text is kept selectable, and the box becomes a fixed drop-down list.
 */
namespace App
{
    using Autodesk.Connectivity.WebServices;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    internal static class LifeCycleComboPopulator
    {
        public static void PopulateStateCombo(long stateId, LfCycDef[] lifeCycleDefs, long[] transitionIds, ComboBox comboBox)
        {
            LfCycDef lifeCycleDef = VaultQueries.FindLifeCycleDefById(stateId, lifeCycleDefs);
            Dictionary<string, LfCycTrans> transitions = VaultQueries.BuildTransitionMap(stateId, lifeCycleDefs, transitionIds, true);
            // Transition keys become the display text and each target state id becomes the key.
            Dictionary<long, string> states = transitions.ToDictionary(pair => pair.Value.ToId, pair => pair.Key);
            states.Add(stateId, lifeCycleDef.StateArray.First(state => state.Id == stateId).DispName);
            string text = comboBox.Text;
            if (!states.ContainsValue(text))
            {
                // Keeps the existing text as an entry under a key below every present key and
                // below zero, e.g. keys {5, 12} give -1 and keys {-2, 7} give -3.
                states.Add(System.Math.Min(states.Keys.Min(), 0) - 1, text);
            }
            comboBox.DataSource = new BindingSource(states, null);
            comboBox.Name = "LifeCycleState";
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Width = 150;
            // Restores the earlier text after rebinding so the matching entry is selected.
            comboBox.Text = text;
        }
    }
}
