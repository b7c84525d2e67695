/// <summary>
/// Callback signature that receives the ResourceMultipleData whose expiry ran out.
/// </summary>
public delegate void OnExpireOver(ResourceMultipleData data);
