/*
 * Contract for running a script string and returning a string-keyed dictionary of objects.
 */
using System.Collections.Generic;

public interface IEngine
{
    void Run(string script);

    Dictionary<string, object> GetContext();
}
