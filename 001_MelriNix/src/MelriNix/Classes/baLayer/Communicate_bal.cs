/*
 * Adds nothing; exposes the inherited data-layer members unchanged at this layer.
 */
using MelriNix.Classes.dbLayer;

namespace MelriNix.Classes.baLayer
{
    public class Communicate_bal : Communicate_dbl
    {
    }
}
