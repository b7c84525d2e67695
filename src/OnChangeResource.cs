/// <summary>
/// Callback signature for a resource change; it receives the resource's int id.
/// </summary>
public delegate void OnChangeResource(int id);
