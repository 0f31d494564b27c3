/*
 * Maps one byte channel value onto an angle for one skull axis. Two straight lines are used: one
 * from EventNeg to EventCenter gives SkullNeg to SkullCenter, and one from EventCenter to EventPos
 * gives SkullCenter to SkullPos. CalcEvent picks the half the input falls in, clamps the input to
 * that half's end and scales its distance from EventCenter.
 */
namespace SkullOutput
{
    public class Setting
    {
        public string Name { get; set; }
        public int SkullNeg { get; set; }
        public int SkullCenter { get; set; }
        public int SkullPos { get; set; }
        public int EventNeg { get; set; }
        public int EventPos { get; set; }
        public int EventCenter { get; set; }
        public int Channel { get; set; }
        /// <summary>
        /// Set again on every CalcEvent call. It is true when EventNeg lies below EventCenter, so
        /// the byte scale may run in either direction.
        /// </summary>
        bool LeftLow = true;
        
        public Setting(string name)
        {
            Name = name;
            setDefaults();
        }
        public Setting(string name, int SkullNeg, int SkullPos , int EventNeg , int eventCenter,int EventPos , int channel)
        {
            Name = name;
            this.SkullNeg = SkullNeg;
            // Both constructors set the center angle to 0, so CalcEvent returns 0 when the input
            // equals EventCenter.
            this.SkullCenter = 0;
            this.SkullPos = SkullPos;
            this.EventNeg = EventNeg;
            this.EventPos = EventPos;
            this.EventCenter = eventCenter;
            this.Channel = channel;
            
        }

        private void setDefaults()
        {
            SkullNeg = -45;
            SkullCenter = 0;
            SkullPos = 45;
            EventNeg = 0;
            EventCenter = 128;
            EventPos = 255;
            Channel = 0;
        }

        /// <summary>
        /// With the defaults, input 64 takes the low half: skullRange is -45, eventRange is -128,
        /// the ratio is about 0.352 and the offset is -64, giving -22.5. Input 255 gives 45/127
        /// times 127, which is 45.
        /// </summary>
        public double CalcEvent(byte EventValue)
        {
            double result;
            int skullRange;
            double eventRange;
            int eValue = EventValue;

            if (EventNeg < EventCenter) { LeftLow = true; }
            else { LeftLow = false; }

            if (LeftLow)
            {
                
                if (eValue < EventCenter)
                {
                    if(eValue < EventNeg) 
                    { 
                        eValue = EventNeg; 
                    }
                    skullRange = SkullNeg - SkullCenter;
                    eventRange = EventNeg - EventCenter;
                }
                else
                {
                    if (eValue > EventPos) 
                    { 
                        eValue = EventPos; 
                    }
                    skullRange = SkullPos - SkullCenter;
                    eventRange = EventPos - EventCenter;
                }
            }
            else
            {
                if (eValue > EventCenter)
                {
                    if (eValue > EventNeg) 
                    { 
                        eValue = EventNeg; 
                    }
                    skullRange = SkullNeg - SkullCenter;
                    eventRange = EventNeg - EventCenter;
                }
                else
                {
                    if (eValue < EventPos) 
                    { 
                        eValue = EventPos; 
                    }
                    skullRange = SkullPos - SkullCenter;
                    eventRange = EventPos - EventCenter;
                }
            }

            // skullRange is an int but eventRange is a double, so this is floating-point division
            // and keeps the fraction.
            double ratio = skullRange / eventRange;
            int eventValue = eValue - EventCenter;
          
            result = ratio* eventValue;
            // Jaw and Nod have their sign flipped after scaling, so their angles run opposite to
            // the calibration.
            if (this.Name == "Jaw" | this.Name == "Nod")
            {
                result = -result;
            }
            return result;
        }
    }
    

    
}
