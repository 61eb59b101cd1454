namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// One control command of the service. ClientHandler maps each request code to its handler and
    /// sends the returned line back to the client; tokens are the ';'-separated fields of the request.
    /// </summary>
    public interface ActionHandler
    {
        string HandleRequest(string[] tokens);
    }
}
