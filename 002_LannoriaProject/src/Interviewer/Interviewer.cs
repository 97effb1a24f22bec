/*
 * Holds the state of an interviewer session: a version string, the name of the active UI page, a
 * mode flag and the set of visited pages. The class is serializable, and so is VisitedUIPages, so
 * the whole state can be saved as one object graph.
 */
using System;

namespace Lannoria.Project.Interviewer
{
    [Serializable]
    public class Interviewer
    {
        /// <summary>
        /// Created once and exposed without a setter, so callers change visited flags through this
        /// instance rather than replace it.
        /// </summary>
        private VisitedUIPages visitedUIPages = new VisitedUIPages();
        private string version;

        private string activeUIPage;
        /// <summary>
        /// A new interviewer starts in interviewer mode, while version and active page start null.
        /// </summary>
        private bool interviewerMode = true;

        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public VisitedUIPages VisitedUIPages
        {
            get
            {
                return visitedUIPages;
            }
        }
        #region interface

        public string ActiveUIPage
        {
            get
            {
                return activeUIPage;
            }
            set
            {
                activeUIPage = value;
            }
        }
        public bool InterviewerMode
        {
            get
            {
                return interviewerMode;
            }
            set
            {
                interviewerMode = value;
            }
        }
        #endregion
    }
}
