/// <summary>
/// Holds two public string constants and an empty constructor, so instances carry no state of their
/// own.
/// </summary>
public
class
EduScene
{
public
const
string
Main
=
"main"
;
public
const
string
Event
=
"event"
;
public
EduScene
(
)
{
}
}
