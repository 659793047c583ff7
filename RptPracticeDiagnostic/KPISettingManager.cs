/*
 * Keeps one shared KPISettingManager. Its current theme falls back to a default KPIOption, which
 * is built once from KPIOption.DefaultTheme on first request and then cached.
 */
using Dtx.Common.Interfaces.Settings;

namespace RptPracticeDiagnostic
{
    public class KPISettingManager : ISettingsManager
    {
        KPIOption _startupTheme;
        private static KPISettingManager _theInstance = new KPISettingManager();
        KPIOption _default;

        private KPISettingManager()
        {
        }

        public static KPISettingManager TheInstance
        {
            get { return _theInstance; }
        }

        #region ISettingsManager Members

        public ITheme CurrentTheme
        {
            get
            {
                if ( _startupTheme == null )
                    _startupTheme = (KPIOption)GetDefaultTheme();

                return (_startupTheme);
            }
            // Casting throws InvalidCastException for any ITheme that is not a KPIOption.
            // Assigning null makes the next read fall back to the cached default again.
            set { _startupTheme = (KPIOption)value; }
        }

        public ITheme GetDefaultTheme()
        {
            if ( _default == null )
                _default = KPIOption.DefaultTheme;

            return (_default);
        }
        #endregion

        public string GetDefaultThemeName()
        {
            return GetDefaultTheme().ThemeName;
        }
    }
}
