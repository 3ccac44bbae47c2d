/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using InfromachineEn_Dc;

namespace MelriNix.Classes
{
    class NPlogic_Dynamic_Activation
    {
        public NPlogic_Dynamic_Activation()
        {
       
        }
    }
}
