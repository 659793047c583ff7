// Stand-in for the host program's customizer (Dtx.Customizer): a form's saved settings, kept per
// signed-in user in <practice folder>/Settings/<user>/<LookupKey>.xml through the XML engine.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dtx.XMLEngine;

namespace Dtx.Customizer
{
    public enum ECustomizationType
    {
        cuAllLocal
    }

    public class CustomizationInfo
    {
    }

    /// <summary>A form whose settings the customizer saves and applies.</summary>
    public interface ICustomizable
    {
        object GetSaveSetting(CustomizationInfo custInfo);
        string LookupKey { get; }
        bool SkipSave(CustomizationInfo custInfo);
        void ApplyResourceSetting(CustomizationInfo custInfo, object savedSettings);
    }

    /// <summary>Named settings strings.</summary>
    [XMLDocument("Customization")]
    public class CustomizerCollection
    {
        public CustomizerCollection()
        {
            Keys = new List<string>();
            Values = new List<string>();
        }

        [XMLList("Keys")]
        public List<string> Keys { get; set; }

        [XMLList("Values")]
        public List<string> Values { get; set; }

        public void AddString(string key, string value)
        {
            int index = Keys.IndexOf(key);
            if (index >= 0)
            {
                Values[index] = value;
                return;
            }
            Keys.Add(key);
            Values.Add(value);
        }

        /// <summary>The string saved under key, or null.</summary>
        public object GetItem(string key)
        {
            int index = Keys.IndexOf(key);
            return index >= 0 ? Values[index] : null;
        }

        public void AddFormPosAndSize(string key, Form form)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            AddString(key, string.Join(",", bounds.X, bounds.Y, bounds.Width, bounds.Height));
        }

        public void ApplyFormPosAndSize(string key, Form form)
        {
            var bounds = (string)GetItem(key);
            if (bounds == null)
                return;
            int[] values = bounds.Split(',').Select(int.Parse).ToArray();
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(values[0], values[1], values[2], values[3]);
        }
    }

    public static class Customization
    {
        /// <summary>The folder of the signed-in user's saved settings and option sets.</summary>
        public static string UserFolder
        {
            get { return Path.Combine(Dtx.BizRules.RegFuncs.GetPelneroDbPath(), "Settings", Dtx.Shared.Legacy.Password.GetLoggedUserId()); }
        }

        private static string FileOf(ICustomizable target)
        {
            return Path.Combine(UserFolder, target.LookupKey + ".xml");
        }

        public static void Save(ICustomizable target, ECustomizationType type)
        {
            var info = new CustomizationInfo();
            if (target.SkipSave(info))
                return;
            Directory.CreateDirectory(UserFolder);
            File.WriteAllText(FileOf(target), new XLMGenerator().ToXML(target.GetSaveSetting(info)));
        }

        /// <summary>Hands the saved settings back to the target; nothing when none were saved.</summary>
        public static void Apply(ICustomizable target, ECustomizationType type)
        {
            if (!File.Exists(FileOf(target)))
                return;
            object saved = new XLMGenerator().ToClass(typeof(CustomizerCollection), File.ReadAllText(FileOf(target)));
            target.ApplyResourceSetting(new CustomizationInfo(), saved);
        }
    }
}
