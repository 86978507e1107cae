namespace Metcal.ProcedureSplitter
{
    /// <summary>
    /// The properties of a procedure project, named by their text keys; the property element of the
    /// project file is the key's middle part in Pascal case (KEY_TAG_PACKAGE_DATE_PROPERTY: PackageDate).
    /// </summary>
    public static class TagSelectorStrings
    {
        public const string KEY_NAME_PROPERTY = "KEY_TAG_NAME_PROPERTY";
        public const string KEY_VERSION_PROPERTY = "KEY_TAG_VERSION_PROPERTY";
        public const string KEY_AUTHOR_PROPERTY = "KEY_TAG_AUTHOR_PROPERTY";
        public const string KEY_COMPANY_PROPERTY = "KEY_TAG_COMPANY_PROPERTY";
        public const string KEY_COPYRIGHT_PROPERTY = "KEY_TAG_COPYRIGHT_PROPERTY";
        public const string KEY_PACKAGE_DATE_PROPERTY = "KEY_TAG_PACKAGE_DATE_PROPERTY";
        public const string KEY_REFERENCES_PROPERTY = "KEY_TAG_REFERENCES_PROPERTY";
        public const string KEY_COMMENTS_PROPERTY = "KEY_TAG_COMMENTS_PROPERTY";
        public const string KEY_MINIMUM_VERSION_REQUIRED_PROPERTY = "KEY_TAG_MINIMUM_VERSION_REQUIRED_PROPERTY";
        public const string KEY_PATH_PROPERTY = "KEY_TAG_PATH_PROPERTY";
    }
}
