/*
 * Manages named saved view configurations ("perspectives") for one form. The permanent default is
 * stored as ConfigName.xml in the config directory, and custom perspectives as guid.xml files
 * under Perspectives/formGuid. It handles events from the form's toolstrip menu: on selection it
 * saves the active perspective, possibly after asking the user, then loads and applies the chosen
 * one; on delete it removes the file; on change it saves and rereads the list. Each reread sends
 * the custom list to the main menu before the default entry is added. Save and Load work on
 * activePerspective, which must be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls.Config;

namespace Mirivex.Controls.Perspectives
{
    public class PerspectiveManager : IPersister<FormConfig>
    {
        private readonly IPerspectiveInFormMenu perspectiveMenu;
        private readonly IPerspectivesForm form;
        private readonly Guid guid;
        private readonly IPerspectiveMainMenu perspectiveMainMenu;
        private readonly string baseFormText;
        private Perspective activePerspective;
        private List<Perspective> perspectives;
        private FormConfig lastLoadedFormConfig;

        /// <summary>
        /// With the do-nothing main menu, GetChosenPerspective returns null, so the permanent
        /// default is always selected first.
        /// </summary>
        public PerspectiveManager(IPerspectivesForm form, Guid guid) : this(form, guid, new PerspectiveMainMenuDummy())
        {
        }

        public PerspectiveManager(IPerspectivesForm form, Guid guid, IPerspectiveMainMenu perspectiveMainMenu)
        {
            perspectiveMenu = new PerspectiveMenu(form.ToolStrip);
            this.form = form;
            this.guid = guid;
            this.perspectiveMainMenu = perspectiveMainMenu;
            // Captured once; window titles are always built from this base text.
            baseFormText = form.Text;
            perspectiveMenu.PerspectiveSelectionChanged += perspectiveMenu_PerspectiveSelectionChanged;
            perspectiveMenu.PerspectiveDeleted += perspectiveMenu_PerspectiveDeleted;
            perspectiveMenu.PerspectiveChanged += perspectiveMenu_PerspectiveChanged;
            // Must run before the First call, because perspectives is null until it does.
            RefreshPerspectives();
            // A perspective clicked in the ribbon gallery wins. Otherwise the permanent entry that
            // RefreshPerspectives always adds is used, so First cannot throw.
            var chosenPerspective = perspectiveMainMenu.GetChosenPerspective(guid) ??
                                    perspectives.First(x => x.IsPermanent());
            perspectiveMenu.SetPerspectives(perspectives, chosenPerspective);
        }

        private void perspectiveMenu_PerspectiveChanged(Perspective perspective)
        {
            // Writes the active perspective's current state to disk before rereading, so the list
            // reflects the saved file.
            SaveActivePerspective();
            RefreshPerspectives();
        }

        private void perspectiveMenu_PerspectiveDeleted(Perspective perspective)
        {
            try
            {
                // Cleared before the delete so the next selection skips saving and does not write
                // the removed file again. Any exception from File.Delete is swallowed, and the
                // list is reread anyway.
                activePerspective = null;
                File.Delete(GetPathToPerspective(perspective));
            }
            catch (Exception)
            {
            }
            RefreshPerspectives();
        }

        private void perspectiveMenu_PerspectiveSelectionChanged(Perspective perspective)
        {
            // Если в результате сохранения произошла ошибка, выбор активного перспектива не обновляем.
            var beforeSaveRes = SaveActivePerspective();

            if (!beforeSaveRes)
            {
                // The handler is detached while the menu is reset to the still-active perspective,
                // so any selection event that the reset raises is not treated as a new choice.
                perspectiveMenu.PerspectiveSelectionChanged -= perspectiveMenu_PerspectiveSelectionChanged;
                perspectiveMenu.SetPerspectives(perspectives, activePerspective);
                perspectiveMenu.PerspectiveSelectionChanged += perspectiveMenu_PerspectiveSelectionChanged;
                return;
            }

            activePerspective = perspective;
            // Example: base text "Orders" and perspective "Wide" give the title "Orders - Wide";
            // the default perspective shows "Orders" alone.
            form.Text = activePerspective.IsPermanent() ? baseFormText : baseFormText + " - " + perspective.Name;
            // Load applies the stored config to the form itself, and the result it returns is
            // applied again here.
            form.ConfigurationRegistry.ApplyConfig(Load());
        }
    

        /// <summary>
        /// After a refresh, this holds one entry per perspective when there are at least two, and
        /// none otherwise.
        /// </summary>
        private Dictionary<ToolStripMenuItem, Perspective> perspectivesMenuItems = new Dictionary<ToolStripMenuItem, Perspective>();

        private void RefreshPerspectives()
        {
            perspectivesMenuItems.Clear();
            perspectives = ReadCustomPerspectivesFromDisk(guid);
            // The main menu receives only the custom perspectives, and sorts this list in place,
            // before the default is added.
            perspectiveMainMenu.RefreshList(guid, perspectives);
            perspectives.Add(Perspective.CreatePermanent("По умолчанию"));
            // The permanent entry comes first, then custom ones by name. Example: Beta, Alpha and
            // the default become default, Alpha, Beta.
            perspectives.Sort((x, y) => x.IsPermanent() == y.IsPermanent()
                                                 ? string.Compare(x.Name, y.Name, StringComparison.InvariantCulture)
                                                 : x.IsPermanent() ? -1 : 1);
            if (perspectives.Count > 1)
            {
                foreach (var perspective in perspectives)
                {
                    var menu = new ToolStripMenuItem(perspective.Name);
                    perspectivesMenuItems.Add(menu, perspective);
                }
            }
        }

        private bool SaveActivePerspective()
        {
            // A null active perspective (at start-up or after a delete) counts as success and
            // nothing is written. False comes only from Save, when the user cancels.
            return activePerspective == null || Save(form.ConfigurationRegistry.WriteConfig());
        }

        private string GetPathToPermanentPerspective()
        {
            return Path.Combine(GetConfigDir(), form.ConfigName + @".xml");
        }

        private string GetPathToPerspective(Perspective perspective)
        {
            return perspective.IsPermanent()
                       ? GetPathToPermanentPerspective()
                       : Path.Combine(GetPerspectivesDir(guid),
                                      perspective.Guid + ".xml");
        }

        /// <summary>
        /// activePerspective must not be null, because its name and path are read here.
        /// </summary>
        public bool Save(FormConfig config)
        {
            config.Name = activePerspective.Name;
            // Only a custom perspective that has a loaded baseline and a significant difference
            // prompts the user; the default is always saved silently. Answering No keeps the file
            // unchanged but still returns true, so the selection goes ahead. Cancel returns false
            // and stops it.
            if (lastLoadedFormConfig != null && !activePerspective.IsPermanent() && HaveSignificantDifference(config, lastLoadedFormConfig))
            {
                var result = XtraMessageBox.Show(
                    $"В представлении \"{activePerspective.Name}\" вы поменяли фильтры либо столбцы.\nСохранить изменения?"
                    , @"Изменения в представлении"
                    , MessageBoxButtons.YesNoCancel
                    , MessageBoxIcon.Question
                    , MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Cancel) return false;
                if (result == DialogResult.No) return true;
            }
            new FileConfigPersister<FormConfig>(GetPathToPerspective(activePerspective)).Save(config);
            return true;
        }

        /// <summary>
        /// The comparison depends on order: the same attributes in a different order count as a
        /// difference.
        /// </summary>
        private bool HaveSignificantDifference(FormConfig config1, FormConfig config2)
        {
            if (config1.Name != config2.Name) return true;
            if (config1.Attributes.Count != config2.Attributes.Count) return true;

            for (var i = 0; i < config1.Attributes.Count; i++)
            {
                if (config1.Attributes[i].Name != config2.Attributes[i].Name) return true;
                if (config1.Attributes[i].Value != config2.Attributes[i].Value) return true;
            }

            return false;
        }

        public FormConfig Load()
        {
            var conf = new FileConfigPersister<FormConfig>(GetPathToPerspective(activePerspective)).Load();
            if (conf == null)
            {
                // With no stored file there is no baseline, so the next Save writes without
                // asking.
                lastLoadedFormConfig = null;
            }
            else
            {
                form.ConfigurationRegistry.ApplyConfig(conf);
                // The baseline is read back through WriteConfig, the same source that
                // SaveActivePerspective passes to Save, so the later comparison is like for like.
                lastLoadedFormConfig = form.ConfigurationRegistry.WriteConfig();
            }
            return new FileConfigPersister<FormConfig>(GetPathToPerspective(activePerspective)).Load();
        }

        /// <summary>
        /// Static because the ribbon gallery menu reads the same folder in Init. If the folder is
        /// missing, the result is an empty list.
        /// </summary>
        public static List<Perspective> ReadCustomPerspectivesFromDisk(Guid guid)
        {
            var perspectives = new List<Perspective>();

            if (!Directory.Exists(GetPerspectivesDir(guid)))
                return perspectives;
            foreach (var file in Directory.GetFiles(GetPerspectivesDir(guid)))
            {
                var name = Path.GetFileNameWithoutExtension(file);
                try
                {
                    var conf = new FileConfigPersister<FormConfig>(file).Load();
                    // The guid comes from the file name and the display name from the stored
                    // config. A file whose name is not a guid, or that fails to load, is skipped
                    // silently.
                    var perspective = Perspective.Create(new Guid(name), conf.Name);
                    perspectives.Add(perspective);
                }
                catch (Exception)
                {
                }
            }
            return perspectives;
        }

        public static string GetConfigDir()
        {
            return PathManager.Instance.ConfigDirPath;
        }

        public static string GetPerspectivesDir(Guid guid)
        {
            // Example: ConfigDir\Perspectives\ followed by the form guid in its default string
            // format.
            return Path.Combine(GetConfigDir(), Path.Combine("Perspectives", guid.ToString()));
        }
    }
}
