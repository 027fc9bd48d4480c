using System;
using System.Collections.Generic;

/// <summary>
/// Collection di un oggetto di tipo Dictionary Guid/Guid
/// </summary>
public class dicGuidGuid : Dictionary<Guid, Guid>
{
}
