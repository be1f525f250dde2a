/*
 * Models one named time range as independent day flags plus start and end time strings, filled
 * through setters and read back through matching getters. setDays and getDays map a day-name
 * string onto one flag by exact, case-sensitive match, so callers must use the same spellings for
 * both. The type number is stored as given and is not interpreted here.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Management;

namespace PRILEDOR
{
    public class TimeRange : Switch
    {
        private string name;
        /// <summary>
        /// Reads 0 until setType runs.
        /// </summary>
        private int type;

        private bool monday;
        private bool friday;
        private bool saturday;
        private bool sunday;
        private bool thursday;
        private bool tuesday;
        private bool wednesday;
        /// <summary>
        /// Kept separate from the single-day flags. Setting weekdays to true leaves monday through
        /// friday unchanged, so getDays("Monday") still returns false.
        /// </summary>
        private bool daily;
        private bool weekdays;
        private bool weekend;
        /// <summary>
        /// This value and endTime are stored exactly as given, with no format check. Both stay null
        /// until their setters run.
        /// </summary>
        private string startTime;
        private string endTime;

        public TimeRange(string value)
        {
            setName(value);
        }

        /// <summary>
        /// Names must match exactly. Single days are capitalized ("Monday"), but the group names
        /// are lowercase ("weekend", "weekdays", "daily"). Any other string, such as "monday" or
        /// "Weekend", matches no case and changes nothing without raising an error.
        /// </summary>
        public void setDays(string dayname, bool state)
        {

            switch (dayname)
            {
                case "Monday":
                    {
                        monday = state;
                        break;
                    }
                case "Friday":
                    {
                        friday = state;
                        break;
                    }
                case "Saturday":
                    {
                        saturday = state;
                        break;
                    }
                case "Sunday":
                    {
                        sunday = state;
                        break;
                    }
                case "Thursday":
                    {
                        thursday = state;
                        break;
                    }
                case "Tuesday":
                    {
                        tuesday = state;
                        break;
                    }
                case "Wednesday":
                    {
                        wednesday = state;
                        break;
                    }
                case "weekend":
                    {
                        weekend = state;
                        break;
                    }
                case "weekdays":
                    {
                        weekdays = state;
                        break;
                    }
                case "daily":
                    {
                        daily = state;
                        break;
                    }
            }
        }

        /// <summary>
        /// An unmatched name returns false, which looks the same as a flag that is false. For
        /// example, after setDays("daily", true), getDays("Daily") still returns false because of
        /// the capital letter.
        /// </summary>
        public bool getDays(string dayname)
        {

            switch (dayname)
            {
                case "Monday":
                    {
                        return monday;
                    }
                case "Friday":
                    {
                        return friday;
                    }
                case "Saturday":
                    {
                        return saturday;
                    }
                case "Sunday":
                    {
                        return sunday;
                    }
                case "Thursday":
                    {
                        return thursday;
                    }
                case "Tuesday":
                    {
                        return tuesday;
                    }
                case "Wednesday":
                    {
                        return wednesday;
                    }
                case "weekend":
                    {
                        return weekend;
                    }
                case "weekdays":
                    {
                        return weekdays;
                    }
                case "daily":
                    {
                        return daily;
                    }
            }
            return false;
        }


        public void setStartTime(string time)
        {
            startTime = time;
        }

        public void setEndTime(string time)
        {
            endTime = time;
        }
        public string getStartTime()
        {
            return startTime;
        }

        public string getEndTime()
        {
            return endTime;
        }


        /// <summary>
        /// The parameter hides the field, so this.name is needed to reach it; a bare assignment
        /// would only overwrite the parameter.
        /// </summary>
        public void setName(string name)
        {
            this.name = name;
        }

        public string getName()
        {
            return name;
        }

        /// <summary>
        /// The value is kept as given, with no range check.
        /// </summary>
        public void setType(int type)
        {
            this.type = type;
        }

        public int getType()
        {
            return type;
        }


    }
}
