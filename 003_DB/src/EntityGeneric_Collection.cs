/*
 * Holds EntityGeneric items as an ordered list with no extra behaviour.
 */
using System.Collections.Generic;

public class EntityGeneric_Collection : List<EntityGeneric>
{
}
