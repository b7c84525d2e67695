/// <summary>
/// Holds no fields, and both its constructor and clear have empty bodies, so calls change nothing.
/// </summary>
public
class
UnitOtherData
{
public
UnitOtherData
(
)
{
}
public
void
clear
(
)
{
}
}
