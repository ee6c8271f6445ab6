/*
 * Reads a typed section from a config file at any path, with the section's type defined in an
 * assembly loaded by path; while the section is read, failed assembly lookups are answered with
 * that assembly.
 */
using System;
using System.ServiceProcess; 
using System.Configuration.Install; 
using System.Reflection; 
using System.Configuration; 

namespace TSInstallHelper
{
    public class CustomConfigSectionLoader
    {
        Assembly _configurationDefiningAssembly;

        public TConfig GetCustomConfiguration<TConfig>(
        string configDefiningAssemblyPath, string configFilePath, string sectionName)
        where TConfig : ConfigurationSection
        {
            // Hooked before the section is read, because resolving the section's declared type
            // relies on this handler.
            AppDomain.CurrentDomain.AssemblyResolve += ConfigResolveEventHandler;

            _configurationDefiningAssembly =
            Assembly.LoadFrom(configDefiningAssemblyPath);

            var configFileMap = new ExeConfigurationFileMap();
            configFileMap.ExeConfigFilename = configFilePath;

            System.Configuration.Configuration configuration =
            ConfigurationManager.OpenMappedExeConfiguration(
                                    configFileMap, ConfigurationUserLevel.None);

            // Yields null when the section is missing or is not a TConfig.
            TConfig config = configuration.GetSection(sectionName) as TConfig;

            AppDomain.CurrentDomain.AssemblyResolve -= ConfigResolveEventHandler;

            return config;
        }

        protected Assembly ConfigResolveEventHandler(
        object sender, ResolveEventArgs args)
        {
            // Returns the loaded assembly whatever name args asks for, so the section type can
            // resolve.
            return _configurationDefiningAssembly;
        }

    }
}
