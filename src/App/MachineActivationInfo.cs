/*
 * Groups a product id, an activation id and a machine data string into one record, each in a
 * private field behind a get/set property.
 */
namespace App
{
    internal sealed class MachineActivationInfo
    {

        private int productId;


        private int activationId;


        /// <summary>
        /// Stored exactly as given; the setter performs no validation and accepts null.
        /// </summary>
        private string machineData;


        public int ProductId
        {
            get {
                return productId;
            }
            set {
                productId = value;
            }
        }


        public int ActivationId
        {
            get {
                return activationId;
            }
            set {
                activationId = value;
            }
        }


        public string MachineData
        {
            get {
                return machineData;
            }
            set {
                machineData = value;
            }
        }
    }

}
