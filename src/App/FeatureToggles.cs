/*
 * Holds two boolean flags read from embedded integer data, where any nonzero value counts as true;
 * the constructor sets both, then Initialize and Shutdown each overwrite one from another offset.
 */
namespace App {
    internal abstract class FeatureToggles {
        private bool _isEnabled;
        private bool _isVisible;
        protected FeatureToggles() {
            _isEnabled = EmbeddedDataReader.ReadInt32(1604) != 0;
            _isVisible = EmbeddedDataReader.ReadInt32(1608) != 0;
        }

        public bool IsEnabled {
            get { return _isEnabled; }
        }

        public bool IsVisible {
            get { return _isVisible; }
        }

        public void Initialize() {
            // Replaces the value set in the constructor, so IsEnabled reflects offset 1596 only
            // after this call.
            _isEnabled = EmbeddedDataReader.ReadInt32(1596) != 0;
        }

        public void Shutdown() {
            _isVisible = EmbeddedDataReader.ReadInt32(1600) != 0;
        }
    }
}
