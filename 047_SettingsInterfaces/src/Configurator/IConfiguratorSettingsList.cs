 /*
  * Second top-level list, holding database connection and Rb settings under one Save, and the
  * description of the product.
  */
 namespace SettingsInterfaces.Configurator
{
    public interface IConfiguratorSettingsList
    {
        void Save();

        IDataBaseConnectionOptionContainer DataBaseConnectionSettings { get; }

        IDataBaseRbOptionContainer DataBaseRbSettings { get; }

        IProductSettings ProductSettings { get; }
    }
}
