/// <summary>
/// Delegate types for callbacks, with a CEvent argument or none.
/// </summary>
public delegate void DataEventHandlerFunction(CEvent e);

public delegate void EventHandlerFunction();
