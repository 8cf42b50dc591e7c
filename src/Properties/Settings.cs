/*
 * Stores the program's per-user options through ApplicationSettingsBase: each property reads and
 * writes the base indexer under its own name and casts the stored object back to its type. All
 * code shares the one instance from Default, so an assignment is visible to every reader at once.
 * It reaches disk only with Save, while new Settings() reads what was last saved, and the tests
 * use that difference to tell saved from unsaved values. dlgOptionen fills its controls from
 * Default and writes them back on OK.
 */
using System.Configuration;
using System.Drawing;

namespace SolviDor.Properties {
    /// <summary>
    /// Die Benutzereinstellungen des Programms; Save() schreibt sie in die user.config des
    /// Benutzers.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so its members lock on access; the static initializer
        /// creates it once, on first use of the class.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Deutsch, English oder Turkce.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Deutsch")]
        public string Sprache {
            get { return (string)this["Sprache"]; }
            set { this["Sprache"] = value; }
        }

        /// <summary>
        /// Leer, System oder Professional; ebenso ToolbarGui und KategorieGui.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MenuGui {
            get { return (string)this["MenuGui"]; }
            set { this["MenuGui"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ToolbarGui {
            get { return (string)this["ToolbarGui"]; }
            set { this["ToolbarGui"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string KategorieGui {
            get { return (string)this["KategorieGui"]; }
            set { this["KategorieGui"] = value; }
        }

        /// <summary>
        /// null: die Liste behält die Schrift aus dem Designer.
        /// </summary>
        [UserScopedSetting]
        public Font NotizSchriftart {
            get { return (Font)this["NotizSchriftart"]; }
            set { this["NotizSchriftart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool NotizHervorheben {
            get { return (bool)this["NotizHervorheben"]; }
            set { this["NotizHervorheben"] = value; }
        }

        /// <summary>
        /// 0, 0: keine Größe gespeichert.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Size NotizSize {
            // The default "0, 0" is converted by the Size type converter to Size.Empty, which is
            // also what the tests write back to clear a stored size.
            get { return (Size)this["NotizSize"]; }
            set { this["NotizSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutomatischErledigt {
            get { return (bool)this["AutomatischErledigt"]; }
            set { this["AutomatischErledigt"] = value; }
        }
    }
}
