/*
 * What the draw wizard is to draw: the drawing type and, per type, how many standard elements of
 * which kind, plus extra palette symbols as "palette;symbol;count;" entries (ElementsBrowser's
 * SelectedNode format). DrawWizardForm fills it and DrawWizard.Draw reads it.
 */
using System.Collections.Generic;

namespace Schematic2.Wizard
{
    public class Drawing
    {
        public DrawingTypes DrawType;

        /// <summary>Room: elements spread over the four walls (DrawWizard draws sockets from Gniazda.edp).</summary>
        public int LightOutletCount;
        /// <summary>Room: elements in the room's group (DrawWizard draws lighting outlets from Swiatlo.edp).</summary>
        public int OnePhaseSocketCount;

        /// <summary>Switchboard: Type1 takes "Obwod 1f/3f" from Obwody.edp, Type2 "S xx1/xx3" from Bezpieczniki.edp.</summary>
        public int OnePhaseSwitchesCount;
        public ElementTypes OnePhaseSwitchesType;
        public int ThreePhaseSwitchesCount;
        public ElementTypes ThreePhaseSwitchesType;

        public List<string> CustomRoomElements;

        public Drawing()
        {
            CustomRoomElements = new List<string>();
        }
    }
}
