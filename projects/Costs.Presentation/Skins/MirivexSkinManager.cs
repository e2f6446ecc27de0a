/*
 * Sets up DevExpress skinning at startup and stores the user's later skin choice in the settings
 * object. SetupSkins enables form skinning and removes every registered skin not on the built-in
 * light list. It then applies a holiday skin, or else restores the saved skin name, falling back
 * to a default name. A holiday skin is applied only when today falls in its window and the saved
 * choice was not made inside that same window. SaveChoosenSkin records the active name and time
 * unless it is a holiday skin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Настройки;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using Mirivex.Clr;

namespace Costs.Presentation.Skins
{
    public class MirivexSkinManager
    {
        /// <summary>
        /// Used when the saved name is null or whitespace; it is marked light, so RemoveDarkSkins
        /// keeps it.
        /// </summary>
        const string DefaultSkinName = "Office 2010 Blue";
        public static void SetupSkins(IНастройки настройки)
        {
            SkinManager.EnableFormSkins();
            SkinManager.EnableMdiFormSkins();

            // Any exception from skin registration or settings access is swallowed, and whatever
            // skin is active stays.
            try
            {
                // Runs before any skin is chosen, so the registry and the skin list the user sees
                // hold only light skins.
                RemoveDarkSkins();

                if (!SetHolidaysSkin(настройки))
                {
                    var skinName = настройки.Skin.IfNullOrWhiteSpace(DefaultSkinName);
                    // The check runs against the whole built-in list, dark entries included; any
                    // other name leaves the current skin as it is.
                    if (GetDefaultSkins().Select(x => x.Name).Contains(skinName))
                        UserLookAndFeel.Default.SetSkinStyle(skinName);
                }
            }
            catch
            {
            }
        }

        public static void SaveChoosenSkin(IНастройки настройки)
        {
            try
            {
                var skinName = UserLookAndFeel.Default.ActiveSkinName;
                // Holiday skins are applied automatically rather than chosen, so they are not
                // stored and the earlier saved name and date stay.
                if (!IsHolidaySkin(skinName))
                {
                    настройки.Skin = skinName;
                    настройки.SkinSetDate = DateTime.Now;
                }
            }
            catch
            {
            }
        }
        
        static IEnumerable<HolidaySkinInfo> GetHolidaySkins()
        {
            yield return new AnniversarySkinInfo();
        }

        static bool SetHolidaysSkin(IНастройки настройки)
        {
            // The first holiday whose window contains today is used; null when none does.
            var holidaySkinInfo = GetHolidaySkins().FirstOrDefault(x => x.Show(DateTime.Today));
            var result = holidaySkinInfo != null;
            if (result)
            {
                // A saved date inside the same window means the user picked a skin after the
                // holiday skin was shown, so the holiday skin is not forced again and the saved
                // skin is restored instead.
                if (настройки.SkinSetDate.HasValue)
                    if (holidaySkinInfo.Show(настройки.SkinSetDate.Value))
                        return false;

                // The assembly holding the holiday skin must be registered before its name can be
                // set; if registration fails, returning false makes the caller fall back to the
                // saved skin.
                result = SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.MirivexSkins).Assembly);
                if (result)
                    UserLookAndFeel.Default.SetSkinStyle(holidaySkinInfo.Name);
            }
            return result;
        }

        static bool IsHolidaySkin(string skinName)
        {
            return GetHolidaySkins().Select(x => x.Name).Contains(skinName);
        }

        /// <summary>
        /// The second argument marks a dark skin; only entries with false survive RemoveDarkSkins.
        /// </summary>
        static IEnumerable<DefaultSkinInfo> GetDefaultSkins()
        {
            yield return new DefaultSkinInfo("DevExpress Style", false);
            yield return new DefaultSkinInfo("DevExpress Dark Style", true);
            yield return new DefaultSkinInfo("VS2010", false);
            yield return new DefaultSkinInfo("Seven Classic", false);
            yield return new DefaultSkinInfo("Office 2010 Blue", false);
            yield return new DefaultSkinInfo("Office 2010 Black", true);
            yield return new DefaultSkinInfo("Office 2010 Silver", false);
            yield return new DefaultSkinInfo("Office 2013", false);
            yield return new DefaultSkinInfo("Office 2013 Dark Gray", false);
            yield return new DefaultSkinInfo("Office 2013 Light Gray", false);
            yield return new DefaultSkinInfo("Visual Studio 2013 Blue", false);
            yield return new DefaultSkinInfo("Visual Studio 2013 Light", false);
            yield return new DefaultSkinInfo("Visual Studio 2013 Dark", true);
            yield return new DefaultSkinInfo("Office 2016 Colorful", false);
            yield return new DefaultSkinInfo("Office 2016 Dark", true);
            yield return new DefaultSkinInfo("Office 2016 Black", true);
            yield return new DefaultSkinInfo("The Bezier", false);
        }

        static void RemoveDarkSkins()
        {
            var whiteSkins = GetDefaultSkins().Where(x => !x.IsDark).Select(x => x.Name).ToSet();
            // Walks backwards so that RemoveAt does not shift the indexes of skins not yet
            // visited.
            for (var i = SkinManager.Default.Skins.Count - 1; i >= 0; --i)
            {
                var skin = SkinManager.Default.Skins[i];
                if (whiteSkins.Contains(skin.SkinName))
                    continue;

                SkinManager.Default.Skins.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Two instances are equal only when they have the same runtime type and the same name.
    /// </summary>
    class SkinInfo
    {
        public string Name { get; private set; }

        protected SkinInfo(string name)
        {
            Name = name;
        }

        protected bool Equals(SkinInfo other)
        {
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((SkinInfo)obj);
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }

    class DefaultSkinInfo : SkinInfo
    {
        public DefaultSkinInfo(string name, bool isDark)
            : base(name)
        {
            IsDark = isDark;
        }

        public bool IsDark { get; private set; }
    }

    abstract class HolidaySkinInfo : SkinInfo
    {
        public abstract bool Show(DateTime date);

        protected HolidaySkinInfo(string name) : base(name)
        {
        }
    }

    class AnniversarySkinInfo : HolidaySkinInfo
    {
        public AnniversarySkinInfo() : base("Anniversary")
        {
        }

        public override bool Show(DateTime date)
        {
            // The window is a fixed range of dates, so outside it SetHolidaysSkin finds no holiday
            // skin.
            return date.IsBetween(new DateTime(2018, 7, 29), new DateTime(2018, 9, 1));
        }
    }
}
