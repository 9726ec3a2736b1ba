namespace LorvoTo.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono stores a setting that this process has not assigned as an empty value, so both are
        /// assigned before they are saved.
        /// </summary>
        public override void Save()
        {
            Language = Language;
            Temperature = Temperature;
            base.Save();
        }
    }
}
