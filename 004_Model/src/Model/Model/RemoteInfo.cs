/*
 * Carries a set of release-related text values: a start program, an application name, minimum and
 * release versions, a release date, ReleaseUrl, an update mode and a description. Each value sits
 * in a private field behind a plain get/set property. Every value is a string, none is parsed or
 * checked, and all start as null.
 */
namespace Model
{
    public class RemoteInfo
    {
        private string m_ApplicationStart;
        public string ApplicationStart
        {
            get { return m_ApplicationStart; }
            set { m_ApplicationStart = value; }
        }

        private string m_AppName;

        public string AppName
        {
            get { return m_AppName; }
            set { m_AppName = value; }
        }

        private string m_MinVersion;

        /// <summary>
        /// MinVersion and ReleaseVersion stay strings, so an ordinal string comparison would place
        /// "10.0" before "9.0". Parsing them with System.Version orders them numerically instead.
        /// </summary>
        public string MinVersion
        {
            get { return m_MinVersion; }
            set { m_MinVersion = value; }
        }


        private string m_ReleaseDate;

        /// <summary>
        /// ReleaseDate is text, not DateTime, so nothing checks its format when it is assigned.
        /// </summary>
        public string ReleaseDate
        {
            get { return m_ReleaseDate; }
            set { m_ReleaseDate = value; }
        }

        private string m_ReleaseUrl;

        public string ReleaseUrl
        {
            get { return m_ReleaseUrl; }
            set { m_ReleaseUrl = value; }
        }

        private string m_ReleaseVersion;

        public string ReleaseVersion
        {
            get { return m_ReleaseVersion; }
            set { m_ReleaseVersion = value; }
        }

        private string m_UpdateMode;

        public string UpdateMode
        {
            get { return m_UpdateMode; }
            set { m_UpdateMode = value; }
        }


        private string m_VersionDesc;

        public string VersionDesc
        {
            get { return m_VersionDesc; }
            set { m_VersionDesc = value; }
        }
    }

}
