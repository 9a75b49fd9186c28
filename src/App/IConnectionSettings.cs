/*
 * Declares the members an implementing type supplies for loading, validating, saving and testing
 * connection configuration, plus UI refresh.
 */
namespace App
{
    internal interface IConnectionSettings
    {
        string DataSourceName { get; }
        void LoadConfiguration();
        void SaveConfiguration();
        bool ValidateConfiguration();
        void TestConnection();
        void RefreshUI();
        bool EnableTestConnectionButton { get; }
    }
}
