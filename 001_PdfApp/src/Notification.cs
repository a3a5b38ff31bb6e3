/*
 * Keeps a single shared notification object that reports connection events, passes document status
 * changes to the main form of the shared working set and writes received messages to the console.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WelvoTec;
using System.Threading.Tasks;
using Newtonsoft.Json;
using AutoUpdaterDotNET;

namespace PdfApp
{
	public class Notification
	{
		public static readonly Notification Instance;
		private string _connectionId;

		static Notification()
		{
			// The static constructor runs once before Instance is first read, and the constructor
			// is private, so every caller shares this one object.
			Instance = new Notification();
		}
		private Notification()
		{ }

		public async Task StartListener()
		{
		}

		/// <summary>
		/// Runs StartListener on the thread pool so that a closed connection leads to a new listen
		/// attempt.
		/// </summary>
		private Task Connection_Closed(Exception arg)
		{
			return Task.Run( () =>
			{
				StartListener();
			});
		}
		private void UpdateDocStatus(Document doc)
		{
			WorkingSet.Instance.MainForm.UpdateDocStatus(doc);
		}
		private void MessageReceived(string obj)
		{
		Console.WriteLine("Received Message : " + obj);
		}
		/// <summary>
		/// Only the first argument is written out.
		/// </summary>
		private void MessageReceived(string obj1, string obj2)
		{
			Console.WriteLine("Received Message : " + obj1);
		}
		public void EchoMsg()
		{
			Console.WriteLine("Received BroadcastHello : " );
		}

		private async Task<string> Connection_Connected()
		{
			return "Connected";
		}
		public string ConnectionId
		{
			get
			{
				return _connectionId;
			}
		}
		public async Task<string> EchoMsg(string msg)
		{
			return null;
		}
		public async Task<bool> ConnectionIsAlive()
		{
			return false;
		}

		private async void btSendMsg_Click(object sender, EventArgs e)
		{
		}

		private async void SendMessage(string msg)
		{
		}
	}
}
