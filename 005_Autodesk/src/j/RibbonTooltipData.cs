/*
 * Holds the three parts of a ribbon tooltip: the main content string, the ExpendedContent string
 * and an ExpendedImage. Values are stored as given, with no checks, so any of them may be null.
 */
using System.Windows.Media;

namespace j
{
    internal class RibbonTooltipData
    {
        private string m_content;

        private string m_ExpendedContent;

        private ImageSource m_expendedImage;

        public string Content
        {
            get
            {
                return this.m_content;
            }
            set
            {
                this.m_content = value;
            }
        }

        public string ExpendedContent
        {
            get
            {
                return this.m_ExpendedContent;
            }
            set
            {
                this.m_ExpendedContent = value;
            }
        }

        public ImageSource ExpendedImage
        {
            get
            {
                return this.m_expendedImage;
            }
            set
            {
                this.m_expendedImage = value;
            }
        }

        /// <summary>
        /// The parameter expendedConent fills ExpendedContent and image fills ExpendedImage; all
        /// three properties stay settable afterwards.
        /// </summary>
        public RibbonTooltipData(string content, string expendedConent, ImageSource image)
        {
            this.m_content = content;
            this.m_ExpendedContent = expendedConent;
            this.m_expendedImage = image;
        }
    }
}
