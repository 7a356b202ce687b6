/*
 * Sends escape-prefixed command strings and caller text to a serial device on background threads.
 * Start() runs three setup steps in a fixed order, and Start(data) writes the given text once.
 * Each step opens its own port and closes it again. Both paths hold one static lock, so writes
 * from every instance are serialized.
 */
using System;
using System.Drawing.Printing;
using DevExpress.XtraPrinting.BarCode;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using DevExpress.XtraPrinting;

internal sealed class SerialDisplayWriter
{
    SerialPort serialPort;                    
    Thread thread;                   
    string COM = string.Empty;         

    /// <summary>
    /// Static, so the lock is shared by all instances, and two writers cannot have their ports open
    /// at the same time.
    /// </summary>
    static readonly object portLock = new object();

    public SerialDisplayWriter(string com)
    {                                       
        COM = com;                            
    }

    public void Start()
    {
        // Each call starts a new thread, replaces the stored thread reference and returns without
        // waiting for the write.
        thread = new Thread(OpenPort);        
        thread.Start();                         
    }

    public void Start(string data)
    {
        thread = new Thread(() => Connect(data));
        thread.Start();                           
    }

    private void OpenPort()                     
    {
        lock (portLock)
        {
            // These steps run in this order under one lock. Because each step catches its own
            // exceptions, a failure in one step does not stop the next.
            settingprinter();
            inttr();
            setmodel();
        }
    }

    private void settingprinter()               
    {
        try
        {
            serialPort = new SerialPort(COM, 9600, Parity.None, 8, StopBits.One);     
            serialPort.Open();                   
            serialPort.WriteLine(char.ConvertFromUtf32(27) + 'v');        
            serialPort.Close();
        }
        catch (Exception e){  }
        finally
        {
            // This also closes the port when WriteLine throws after Open has succeeded.
            if (serialPort != null && serialPort.IsOpen) serialPort.Close();
        }
    }

    private void inttr()                      
    {
        try
        {
            serialPort = new SerialPort(COM, 9600, Parity.None, 8, StopBits.One);      
            serialPort.Open();                    
            serialPort.WriteLine(char.ConvertFromUtf32(27) + 'q');        
            serialPort.WriteLine(char.ConvertFromUtf32(27) + 'i');      
            serialPort.Close();
        }
        catch (Exception e){  }
        finally
        {
            if (serialPort != null && serialPort.IsOpen) serialPort.Close();
        }
    }

    private void setmodel()                        
    {
        try
        {
            // Unlike the other steps, this one opens the port at 19200 baud rather than 9600.
            serialPort = new SerialPort(COM, 19200, Parity.None, 8, StopBits.One);     
            serialPort.Open();                    
            serialPort.WriteLine(char.ConvertFromUtf32(27) + char.ConvertFromUtf32(112) + char.ConvertFromUtf32(0) + "<MODEL>" + char.ConvertFromUtf32(13));      
            serialPort.Close();
        }
        catch (Exception ex){  }
        finally
        {
            if (serialPort != null && serialPort.IsOpen) serialPort.Close();
        }
    }

    private void Connect(string data)
    {
        lock (portLock)
        {
            try
            {
                serialPort = new SerialPort(COM, 9600, Parity.None, 8, StopBits.One);
                serialPort.Open();
                // Write, unlike WriteLine, sends the data without adding a line terminator.
                serialPort.Write(data);
                serialPort.Close();
            }
            catch (Exception e){  }
            finally
            {
                if (serialPort != null && serialPort.IsOpen) serialPort.Close();
            }
        }
    }
}
