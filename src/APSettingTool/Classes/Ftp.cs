using System;
using System.Text;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace APSettingTool
{
    public class Ftp
    {
        /// <summary>
        /// Must be a dotted IPv4 literal: Connect passes it to IPAddress.Parse and opens an
        /// InterNetwork socket, so no host name lookup is done.
        /// </summary>
        string mFtpServer;
        int mPort;
        string mUserID;
        string mUserPsswd;

        /// <summary>
        /// Control connection, null whenever no session is open; Connect assigns it and Disconnect
        /// resets it.
        /// </summary>
        Socket mClientSocket = null;

        public Ftp(String server, String user, String pass)
        {
            this.mFtpServer = server;
            this.mUserID = user;
            this.mUserPsswd = pass;
            // The control port is always the standard FTP port 21; no member changes it.
            this.mPort = 21;
        }

        /// <summary>
        /// コネクションの切断
        /// </summary>
        private String Disconnect()
        {
            // Returns an empty string when the session closes, or the exception message; the
            // callers here ignore the value.
            string result = "";

            try
            {
                if (this.mClientSocket != null)
                {
                    this.ExecCmd("QUIT" + '\r' + '\n');
                    this.mClientSocket.Shutdown(SocketShutdown.Both);
                    this.mClientSocket.Close();
                    this.mClientSocket = null;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 接続
        /// </summary>
        private String Connect()
        {
            string result = "OK";

            // Clearing first means that a failure before the socket exists leaves Disconnect with
            // nothing to close.
            this.mClientSocket = null;

            if ((this.mFtpServer.Length != 0) && (this.mUserID.Length != 0))
            {
                // Parse is outside the try, so a malformed address throws out of Connect to the
                // caller instead of becoming an error string.
                IPAddress adr = IPAddress.Parse(this.mFtpServer);
                IPEndPoint endPoint = new IPEndPoint(adr, this.mPort);

                try
                {
                    this.mClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    this.mClientSocket.Connect(endPoint);

                    // The greeting is read and discarded so that it is not taken as the reply to
                    // USER; its text is not checked.
                    byte[] buf = new byte[256];
                    buf.Initialize();
                    this.mClientSocket.Receive(buf);
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    string reply = encoding.GetString(buf); // ウェルカムメッセージを読み込む.

                    result = this.ExecCmd("USER " + this.mUserID + '\r' + '\n');
                    // The step name is appended so an error names where login stopped, e.g. "530
                    // Not logged in. USER".
                    result = result.TrimEnd('\n', '\r') + " USER";
                    // Any reply not starting with 4 or 5, such as 331 (password required), goes on
                    // to PASS; ExecCmd never returns an empty string, so Substring is safe.
                    if ((result.Substring(0, 1) != "4") && (result.Substring(0, 1) != "5"))
                    {
                        result = this.ExecCmd("PASS " + this.mUserPsswd + '\r' + '\n');
                        result = result.TrimEnd('\n', '\r') + " PASS";
                        // Only a 2xx reply to PASS counts as logged in; "230 Logged in. PASS"
                        // becomes "OK", anything else keeps its text and fails below.
                        if (result.Substring(0, 1) == "2")
                        {
                            result = "OK";
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = ex.Message;
                }
            }

            // Every non-OK result, including exception messages, gets the prefix, and the
            // half-open session is closed.
            if (result != "OK")
            {
                result = "Connect error ：" + result;
                this.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// ファイル Download
        /// </summary>
        public String Download(string serverFile, string clientFile)
        {
            string result = "OK";

            result = this.Connect();
            if (result == "OK")
            {
                // PASV must come first: the data socket is connected to the port the server offers
                // before RETR asks it to send.
                Socket dataSocket = this.getDataSocket();
                FileStream output = null;
                byte[] buffer = new byte[5000];
                int num = 0;
                string resultJudge = "";

                if (dataSocket != null)
                {
                    try
                    {

                        this.ExecCmd("TYPE I" + '\r' + '\n');

                        resultJudge = this.ExecCmd("RETR " + serverFile + '\r' + '\n');
                        // Only the first character is checked, so 1xx, 2xx and 3xx replies all
                        // start the transfer.
                        if ((resultJudge.Substring(0, 1) != "4") && (resultJudge.Substring(0, 1) != "5"))
                        {
                            output = new FileStream(clientFile, FileMode.Create);

                            // Reads chunks of up to 5000 bytes until Receive returns 0, which is
                            // the server closing the data connection at end of file.
                            while (true)
                            {
                                buffer.Initialize();
                                num = dataSocket.Receive(buffer, buffer.Length, SocketFlags.None);
                                if (num == 0)
                                {
                                    break;
                                }
                                output.Write(buffer, 0, num);
                            }
                        }
                        else
                        {
                            // Replace swaps every "400" in the text, so ExecCmd's own sentinel,
                            // e.g. "400 RETR a.cfg", turns into the resource message; other
                            // 4xx/5xx replies keep their server text.
                            result = resultJudge.Replace("400", Properties.Resources.MSG_FTP_CMD_ERROR);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                    }
                    finally
                    {
                        if (output != null)
                        {
                            output.Close();
                            output.Dispose();
                            output = null;
                        }
                        // The data socket is closed in every path, before the final control reply
                        // is awaited.
                        dataSocket.Shutdown(SocketShutdown.Both);
                        dataSocket.Close();
                        dataSocket = null;
                        //転送完了の応答(226)がRETRの応答と一緒に届いていなければ待つ
                        if (result == "OK" && !resultJudge.Contains("\n226"))
                        {
                            this.CommandReply();
                        }
                    }
                }
                else
                {
                    result = Properties.Resources.MSG_FTP_SOCKET_ERROR;
                }

                // Runs even after a failed transfer so QUIT is sent and mClientSocket returns to
                // null.
                this.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// ファイル Upload
        /// </summary>
        public String Upload(string serverFile, string clientFile)
        {
            string result = "OK";

            result = this.Connect();
            if (result == "OK")
            {
                Socket dataSocket = this.getDataSocket();
                FileStream input = null;
                byte[] buffer = new byte[5000];
                int readCount = 0;

                if (dataSocket != null)
                {
                    try
                    {

                        this.ExecCmd("TYPE I" + '\r' + '\n');

                        string resultJudge = this.ExecCmd("STOR " + serverFile + '\r' + '\n');
                        if ((resultJudge.Substring(0, 1) != "4") && (resultJudge.Substring(0, 1) != "5"))
                        {
                            // The local file is opened only after the server accepted STOR;
                            // FileShare.Read lets other readers keep it open meanwhile.
                            input = new FileStream(clientFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                            while (true)
                            {
                                readCount = input.Read(buffer, 0, 5000);

                                if (readCount == 0)
                                {
                                    break;
                                }
                                dataSocket.Send(buffer, readCount, SocketFlags.None);
                            }
                        }
                        else
                        {
                            result = resultJudge.Replace("400", Properties.Resources.MSG_FTP_CMD_ERROR);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                    }
                    finally
                    {
                        if (input != null)
                        {
                            input.Close();
                            input.Dispose();
                            input = null;
                        }
                        // Shutting down the data socket marks end of file for the server, which
                        // only then sends the 226 reply that CommandReply waits for; the order
                        // matters.
                        dataSocket.Shutdown(SocketShutdown.Both);
                        dataSocket.Close();
                        dataSocket = null;
                        // Unlike Download, this always waits, because the completion reply cannot
                        // arrive before the data socket is shut down.
                        if (result == "OK")
                        {
                            this.CommandReply();
                        }
                    }
                }
                else
                {
                    result = Properties.Resources.MSG_FTP_SOCKET_ERROR;
                }

                this.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// ファイル Upload コマンド
        /// </summary>
        public String UploadCommand(string serverFile, string command)
        {
            string result = "OK";

            result = this.Connect();
            if (result == "OK")
            {
                Socket dataSocket = this.getDataSocket();
                // The command text becomes the entire uploaded file content; ASCII encoding turns
                // any non-ASCII character into '?'.
                byte[] buffer = ASCIIEncoding.ASCII.GetBytes(command);

                if (dataSocket != null)
                {
                    try
                    {
                        this.ExecCmd("TYPE I" + '\r' + '\n');

                        string resultJudge = this.ExecCmd("STOR " + serverFile + '\r' + '\n');
                        if ((resultJudge.Substring(0, 1) != "4") && (resultJudge.Substring(0, 1) != "5"))
                        {
                            // The whole payload goes out in one Send, and the finally block's
                            // shutdown ends the file.
                            dataSocket.Send(buffer, buffer.Length, SocketFlags.None);
                        }
                        else
                        {
                            result = resultJudge.Replace("400", Properties.Resources.MSG_FTP_CMD_ERROR);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                    }
                    finally
                    {
                        dataSocket.Shutdown(SocketShutdown.Both);
                        dataSocket.Close();
                        dataSocket = null;
                        if (result == "OK")
                        {
                            this.CommandReply();
                        }
                    }
                }
                else
                {
                    result = Properties.Resources.MSG_FTP_SOCKET_ERROR;
                }
                
                this.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// Socket取得
        /// </summary>
        private Socket getDataSocket()
        {
            Socket dataSocket = null;
            string dataIP = null;
            int dataPort = 0;

            string result = this.ExecCmd("PASV" + '\r' + '\n');
            // Returns null for an empty, 4xx or 5xx reply, which callers report as
            // MSG_FTP_SOCKET_ERROR. Parse or connect failures throw instead, and callers invoke
            // this outside their try.
            if ((result.Length > 0) && (result.Substring(0, 1) != "4") && (result.Substring(0, 1) != "5"))
            {
                dataIP = result;
                dataIP = dataIP.Remove(0, dataIP.IndexOf('(') + 1);
                dataIP = dataIP.Substring(0, dataIP.IndexOf(')'));
                string[] hostParts = dataIP.Split(',');

                dataIP = hostParts[0] + "." + hostParts[1] + "." + hostParts[2] + "." + hostParts[3];
                dataPort = int.Parse(hostParts[4]) * 256 + int.Parse(hostParts[5]);

                dataSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                dataSocket.Connect(new IPEndPoint(IPAddress.Parse(dataIP), dataPort));
            }

            return dataSocket;
        }

        /// <summary>
        /// 応答の取得
        /// </summary>
        private void CommandReply()
        {
            // Reads and discards the pending reply. Receive blocks until the first bytes arrive,
            // then the loop drains whatever is already buffered; the reply text is not checked.
            byte[] buffer = new byte[1024];

            //待ち合わせ
            do
            {
                buffer.Initialize();
                this.mClientSocket.Receive(buffer);
            } while (this.mClientSocket.Available != 0);
        }

        /// <summary>
        /// 指定コマンドの実行
        /// </summary>
        private String ExecCmd(string cmd)
        {
            // Sends one CRLF-terminated command and returns the raw reply, trailing CRLF included.
            // Callers judge success by its first character.
            string result = string.Empty;

            byte[] sendbuff = new byte[512];
            byte[] rcvbuff = new byte[1024];
            int bytes = 0;

            sendbuff.Initialize();
            sendbuff = Encoding.ASCII.GetBytes(cmd);
            if (this.mClientSocket.Send(sendbuff) != sendbuff.Length)
            {
                // A partial send yields the bare sentinel "400", which the callers' Replace turns
                // into MSG_FTP_CMD_ERROR.
                return "400";
            }

            rcvbuff.Initialize();
            // Receive blocks for the first bytes. Then the loop keeps reading only while Available
            // reports more already received.
            do
            {
                bytes = this.mClientSocket.Receive(rcvbuff);
                result += Encoding.ASCII.GetString(rcvbuff, 0, bytes);
            } while (this.mClientSocket.Available != 0);

            if (result.Length == 0)
            {
                // Receive returns 0 once the server has closed the connection; the sentinel then
                // carries the command, e.g. "400 STOR a.cfg".
                result = "400 " + cmd.TrimEnd('\n', '\r');
            }
            return result;
        }
    }
}
