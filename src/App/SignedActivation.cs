/*
 * Pairs a signature string and an activation data string with an Activation object; the properties
 * only store values, so nothing here relates Activation to ActivationData.
 */
namespace App
{
    internal sealed class SignedActivation
    {

        private string signature;


        private string activationData;


        private Activation activation;


        public string Signature
        {
            get {
                return signature;
            }
            set {
                signature = value;
            }
        }


        public string ActivationData
        {
            get {
                return activationData;
            }
            set {
                activationData = value;
            }
        }


        public Activation Activation
        {
            get {
                return activation;
            }
            set {
                activation = value;
            }
        }
    }

}
