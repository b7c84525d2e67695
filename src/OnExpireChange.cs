/// <summary>
/// Callback signature that receives the ResourceMultipleData whose expiry changed.
/// </summary>
public delegate void OnExpireChange(ResourceMultipleData data);
