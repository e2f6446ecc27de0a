namespace Costs.Presentation.Presenters
{
    public class AboutInfo
    {
        public string AppNameText;
        public string AppVersionText;
        public string BuildText;
        public string CopyrightText;
    }
}
