using System;
using System.Collections.Generic;

/// <summary>
/// Collection di un oggetto di tipo Dictionary Guid/String
/// </summary>
public class dicGuidString : Dictionary<Guid, string>
{
}
