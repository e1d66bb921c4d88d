using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zenretro.Common.Controls;

namespace Zenretro.Common.FileSystemControls
{
    /// <summary>
    /// The configuration of the file system controls.
    /// </summary>
    [Serializable]
    public class FileSystemControlsConfig : ZenretroConfig
    {
        /// <summary>
        /// The name is kept in a plain field so the override can be both read and set, for instance
        /// by serialization.
        /// </summary>
        String configName_;

        public override String Title
        {
            get { return configName_; }
            set { configName_ = value; }
        }

        List<OneTimeMessage> oneTimeMessages_;

        /// <summary>
        /// Backs the base class list of one-time notices; starts null until the base class or a
        /// deserializer assigns it.
        /// </summary>
        protected override List<OneTimeMessage> OneTimeMessages
        {
            get { return oneTimeMessages_; }
            set { oneTimeMessages_ = value; }
        }

        /// <summary>
        /// Overrides this method from the base class to add a one time message when the configuration 
        /// is constructed.
        /// </summary>
        public override void ConfigurationConstructor()
        {
            // Registers the notice through the base class, which decides when it is shown; only
            // its title and text come from here.
            base.AddOneTimeMessage(SecureStrings.Setting59, SecureStrings.Setting60, MessageBoxIcon.Asterisk);
        }
    }
}
