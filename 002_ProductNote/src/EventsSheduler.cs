using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Watches the scheduler rows of the open data file and shows a PopUpEventForm for each one
    /// that comes due.
    /// </summary>
    public class EventsSheduler
    {
        public List<PopUpEventForm> popUpEventFormManageList = new List<PopUpEventForm>();
        public List<ShedulerTable> listShedulerTable = new List<ShedulerTable>();
        public DateTime LastRevision;

        public EventsSheduler(BigForm bigForm)
        {
            throw new NotImplementedException(); // [start]
        }

        public void Start()
        {
            throw new NotImplementedException(); // [start]
        }

        public void Stop()
        {
            throw new NotImplementedException(); // [start]
        }

        public void hideAllActivePopUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }
    }

    /// <summary>
    /// The window of an event or reminder that came due.
    /// </summary>
    public class PopUpEventForm : Form
    {
        public ShedulerTable ShedulerTableObject
        {
            get { throw new NotImplementedException(); } // [start]
        }

        public Event CurrentEvent
        {
            get { throw new NotImplementedException(); } // [start]
        }

        public Timer TimerClose
        {
            get { throw new NotImplementedException(); } // [start]
        }
    }
}
