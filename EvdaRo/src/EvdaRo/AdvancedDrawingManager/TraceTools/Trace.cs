/*
 * Collects timestamped messages in one static list shared by the whole program. Add appends, Clear
 * empties, and Show displays them in insertion order in a modal TraceWindow.
 */
using System;
using System.Collections.Generic;

namespace EvdaRo.AdvancedDrawingManager.TraceTools
{
    public class TraceMessage
    {
        private DateTime _Time;
        private string _Message = "";

        public TraceMessage(string message, DateTime time)
        {
            _Message = message;
            _Time = time;
        }

        public TraceMessage(string message)
            : this(message, DateTime.Now)
        {

        }

        public string Message { get { return _Message; } }

        public DateTime Time { get { return _Time; } }


        /// <summary>
        /// Formats as "time: message", with the time in the current culture's default format.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}: {1}", _Time.ToString(), _Message);
        }
    }

    public class Trace
    {
        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private Trace()
        { }

        private static List<TraceMessage> _Messages = new List<TraceMessage>();
        /// <summary>
        /// Returns the live list itself, so callers can change it directly.
        /// </summary>
        public static List<TraceMessage> Messages
        {
            get { return _Messages; }
        }

        public static void Add(string mes)
        {
            _Messages.Add(new TraceMessage(mes));
        }

        public static void Clear()
        {
            _Messages.Clear();
        }


        public static void Show()
        {
            TraceWindow tw = new TraceWindow();
            // Messages are copied into the window before ShowDialog blocks, so any added while it
            // is open do not appear.
            foreach (TraceMessage tm in _Messages)
            {
                tw.AddItem(tm.ToString());
            }
            tw.ShowDialog();
        }
    }
}
