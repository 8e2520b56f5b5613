/*
 * Sends one line typed by the user to a TCP echo server on local port 6789, prints the one line
 * returned, then waits for Enter before closing.
 */
using System;
using System.Net.Sockets;

namespace TCPEchoClient
{
    class TCPEchoClient
    {
        static void Main(string[] args)
        {
            TcpClient clientSocket = new TcpClient("127.0.0.1", 6789);
            Console.WriteLine("Client ready");
            System.IO.Stream clientStream = clientSocket.GetStream();
            System.IO.StreamReader clientReader = new System.IO.StreamReader(clientStream);
            System.IO.StreamWriter clientWriter = new System.IO.StreamWriter(clientStream);
            // Without this the line would stay buffered, the server would never see it, and the
            // read below would wait forever.
            clientWriter.AutoFlush = true;
            // Grab text from user and send
            string outString = Console.ReadLine();
            clientWriter.WriteLine(outString);
            // Read back the server response
            string inString = clientReader.ReadLine();
            Console.WriteLine("Server: " + inString);
            Console.WriteLine("No more from server. Press Enter");
            Console.ReadLine();
            clientStream.Close();
            clientSocket.Close();
        }
    }
}
