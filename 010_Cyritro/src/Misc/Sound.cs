/*
 * A singleton that forwards beep requests to a player callback assigned elsewhere; while no
 * callback is set, Beep does nothing.
 */
using System;
using Evteza;

namespace Cyritro.Misc
{
    public class Sound
    {
        public static readonly Sound This = new Sound();
        public Action<int> SoundPlayer { get; set; }

        private Sound()
        { }

        public void Beep(int beepType)
        {
            if (this.SoundPlayer != null)
                this.SoundPlayer(beepType);
        }

       
    }
    
}
