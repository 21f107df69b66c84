/*
 * Wraps an AppConfiguration to open and save settings through handlers the host assigns, and to
 * rewrite the on-disk user.config when authentication moves from a one-time password to a
 * certificate. Open and save do nothing until their handler is set. The rewrite touches only the
 * XML file under ConfigFileFolder; the in-memory AppConfiguration keeps its current values.
 */
using System;
using System.Xml;
using System.IO;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.CommonConfigFiles
{
    public class ConfigFileManager
    {
        private readonly AppConfiguration _appConfiguration;

        /// <summary>
        /// Public delegate fields; a null handler turns the matching call into a no-op.
        /// </summary>
        public Action OpenConfigFileHandler;

        public Action SaveConfigFileHandler;

        public ConfigFileManager(AppConfiguration appConfiguration)
        {
            _appConfiguration = appConfiguration;
        }

        //DP invoke Save and OpenConfigFile for compatible with service
        public void SaveConfigFile()
        {
            if (SaveConfigFileHandler != null)
            {
                SaveConfigFileHandler();
            }
        }
        public void OpenConfigFile()
        {
            if (OpenConfigFileHandler != null)
            {
                OpenConfigFileHandler();
            }
        }

        /// <summary>
        /// Skipped in VALIDTOR running mode; in any other mode the file rewrite runs.
        /// </summary>
        public void Change_Auth_FromOTP_ToCert()
        {
            if (_appConfiguration.RunningMode != RunningMode.VALIDTOR) //Service is stop when run GT, region of serivce change it
            {
                Change_Auth_FromOTP_ToCert_WriteFile();
            }
        }

        private void Change_Auth_FromOTP_ToCert_WriteFile()
        {
            // Acts only while the current method is the one-time password; the in-memory index is
            // not reset here, so repeated calls rewrite the file again.
            if (_appConfiguration.SelectedAuthMethodFixForDp.Equals("One-Time Password"))
            {
                try //Lost file
                {
                    var configFilePathWrite = Path.Combine(_appConfiguration.ConfigFileFolder, "user.config");

                    var pXmlConfigDoc = new XmlDocument();
                    // Clearing the resolver keeps Load from fetching external DTDs or entities
                    // referenced by the file.
                    pXmlConfigDoc.XmlResolver = null;
                    pXmlConfigDoc.Load(configFilePathWrite);

                    // Each setting is found by its name attribute anywhere in the document and its
                    // first child's text is replaced; a setting that is absent is skipped.
                    XmlNode pNodeOneTimePassword = pXmlConfigDoc.SelectSingleNode("//setting[@name='OneTimePassword']");
                    if (pNodeOneTimePassword != null)
                    {
                        pNodeOneTimePassword.FirstChild.InnerText = ConfigUI_ConstString.REGISTERED;
                    }

                    XmlNode pNodeIsRegisterSuccess = pXmlConfigDoc.SelectSingleNode("//setting[@name='IsRegisterSuccess']");
                    if (pNodeIsRegisterSuccess != null)
                    {
                        // bool.ToString writes "True".
                        pNodeIsRegisterSuccess.FirstChild.InnerText = true.ToString();
                    }

                    XmlNode pNodeSelectedAuthMethodIndex = pXmlConfigDoc.SelectSingleNode("//setting[@name='SelectedAuthMethodIndex']");
                    if (pNodeSelectedAuthMethodIndex != null)
                    {
                        // Index 0 is what SelectedAuthMethod maps to "Certificate", keeping the
                        // stored index and name in step.
                        pNodeSelectedAuthMethodIndex.FirstChild.InnerText = "0";
                    }

                    XmlNode pNodeSelectedAuthMethod = pXmlConfigDoc.SelectSingleNode("//setting[@name='SelectedAuthMethod']");
                    if (pNodeSelectedAuthMethod != null)
                    {
                        pNodeSelectedAuthMethod.FirstChild.InnerText = "Certificate";
                    }

                    // Any exception from loading, editing or saving, such as a missing file, is
                    // swallowed, so the caller is never told of a failure.
                    pXmlConfigDoc.Save(configFilePathWrite);
                }
                catch
                {
                    //Actually don't need Error handling
                }
            }
        }
    }
}
