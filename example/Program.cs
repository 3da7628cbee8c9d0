using System;
using Example;

// Each line of input is a menu button's handler or a key; after each, one line of the screen.
Host host = new Host();
Console.WriteLine(host.Status());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (!host.Play(line.Trim()))
    {
        Console.WriteLine("Words: " + host.Words());
        continue;
    }
    Console.WriteLine(host.Status());
}
