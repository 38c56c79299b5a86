using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        private void lbOpenEventPanel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btOpenPnSetEvent_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btInfoEvent_MouseLeave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btInfoEvent_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btInfoEvent_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btEventInfo_MouseLeave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btEventInfo_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btShowCalendarForm_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btCreateBirthday_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btShowPnCreateEvent_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void btTimer_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void timerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void birthdayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void eventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void showCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }

        private void ShowEventClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [reminders]
        }
    }
}
