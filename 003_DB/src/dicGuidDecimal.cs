using System;
using System.Collections.Generic;

/// <summary>
/// Collection di un oggetto di tipo Dictionary Guid/Decimal
/// </summary>
public class dicGuidDecimal : Dictionary<Guid, decimal>
{
}
