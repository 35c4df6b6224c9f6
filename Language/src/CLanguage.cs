/*
 * Translates a Windows Forms form's visible text to and from per-language XML files, and looks up
 * loose strings by key. Save copies the form caption, main menu, controls and control context
 * menus into one in-memory document under a Language root, then writes it to a path built from the
 * language and the form's Name. Load reads that file and pushes the text back in the same order.
 * Load finds the four sections by position, so caption, main menu, controls and context menus must
 * stay the first through fourth children. A separate resources file per language fills the
 * key/value list that GetStringResource searches.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Language
{
	/// <summary>
	/// Load, Save and LoadStringResources each turn a value into a lowercase file stem through
	/// matching if statements, e.g. Dutch to "dutch", so a new value needs a branch in all three.
	/// </summary>
	public enum Languages
	{
		English,		
		Russian,
		Dutch,
		Swedish,
		Polish,
	};

	public partial class CLanguage
	{
		/// <summary>
		/// doc is the single document that Save writes and Load replaces; root and the section
		/// fields point into it and are rebound after each successful Load.
		/// </summary>
		private XmlDocument doc;
		private XmlNode root;
	
		private XmlNode MainMenuNode;
		private XmlNode ControlsNode;
		private XmlNode ContextMenusNode;
		private XmlNode StringsNode;
		private XmlNode FormCaptionNode;

		private string filename_prefix;
		private string filename_postfix;

		private Languages mCurrentLanguage;

		/// <summary>
		/// Holds DictionaryEntry pairs of element name to LanguageText, in the order they appear in
		/// the resources file.
		/// </summary>
		private ArrayList mStringResources;

		public Languages currentLanguage
		{
			get
			{
				return mCurrentLanguage;
			}
			set
			{
				// A change of language reloads the string resources as well.
				if(mCurrentLanguage!=value)
				{
					mCurrentLanguage=value;
					LoadStringResources();
				}
			}
		}

		public CLanguage(Languages newCurrentLanguage)
		{
	
			// A null resolver keeps XmlDocument from resolving external resources when a file is
			// loaded.
			doc = new XmlDocument();
			doc.XmlResolver = null;
			MainMenuNode = doc.CreateNode(XmlNodeType.Element,"MainMenu","");
			root = doc.CreateNode(XmlNodeType.Element,"Language","");
			ControlsNode=doc.CreateNode(XmlNodeType.Element,"Controls","");
			FormCaptionNode=doc.CreateNode(XmlNodeType.Element,"FormCaption","");
			ContextMenusNode=doc.CreateNode(XmlNodeType.Element,"ContextMenus","");

			// Appending the children in this order matches the positions Load reads, so Save works
			// even before any Load.
			root.AppendChild(FormCaptionNode);
			root.AppendChild(MainMenuNode);
			root.AppendChild(ControlsNode);
			root.AppendChild(ContextMenusNode);

			doc.AppendChild(root);
			XmlDeclaration xmldecl;
			xmldecl=doc.CreateXmlDeclaration("1.0",null,null);
			doc.InsertBefore(xmldecl, root);

			mCurrentLanguage = newCurrentLanguage;

			// Paths are relative to the working directory; English for a form named MainForm gives
			// "Language/english.MainForm.lng.xml".
			filename_prefix="Language/";
			filename_postfix=".lng.xml";

			mStringResources = new ArrayList();

			// Strings are loaded here; setting currentLanguage later reloads them.
			LoadStringResources(); 
		}

		
		/// <summary>
		/// Scans the list and compares keys as strings, so the first match wins and a duplicate
		/// name later in the file is never returned; a missing key yields string.Empty, not null.
		/// </summary>
		public string GetStringResource(string key)
		{	
			foreach(DictionaryEntry de in mStringResources)
				if(de.Key as string == key)
					return de.Value as string;

			return string.Empty;
		}

		/// <summary>
		/// Writes one element per item named "Item" plus its Index, e.g. Item0 and Item1, with the
		/// text in LanguageText, and recurses so submenus nest under their parent's element.
		/// </summary>
		private void SaveMenuItem(Menu m,XmlNode parent_node)
		{
			foreach(MenuItem i in m.MenuItems)
			{
				XmlNode xn = doc.CreateNode(XmlNodeType.Element,"Item"+i.Index.ToString(),"");
				XmlAttribute new_attr = doc.CreateAttribute("","LanguageText","");
				new_attr.Value=i.Text;
				xn.Attributes.Append(new_attr);
				parent_node.AppendChild(xn);

				if(i.IsParent)
					SaveMenuItem(i,xn);
			}
		}

		/// <summary>
		/// Mirrors SaveMenuItem by finding each item's element through the same Item+Index name, so
		/// the menu must have the same shape it had when saved.
		/// </summary>
		private void LoadMenuItem(Menu m,XmlNode parent_node)
		{
			foreach(MenuItem i in m.MenuItems)
			{
				XmlNode xn = parent_node.SelectSingleNode("Item"+i.Index.ToString());
				i.Text=xn.Attributes["LanguageText"].Value; 
							
				if(i.IsParent)
					LoadMenuItem(i,xn);
			}

		}

		private bool SaveMenuItems(Languages lang,Form frm)
		{	

			if(frm.Menu==null) return true;


			// Clearing first keeps repeated saves from piling up duplicate items.
			MainMenuNode.RemoveAll();
	
			SaveMenuItem(frm.Menu,MainMenuNode);
			

			return true;
		}

		private bool LoadMenuItems(Languages lang,Form frm)
		{
			if(frm.Menu==null) return true;
			
			LoadMenuItem(frm.Menu,MainMenuNode);

			return true;
		}

		private bool SaveContextMenus(Languages lang,Form frm,XmlNode parentNode)
		{
			
			ContextMenusNode.RemoveAll();

			
			// Only direct children of the form are visited; each one with a context menu gets an
			// element named after its Name.
			foreach(Control ctrl in frm.Controls)
			{
				if(ctrl.ContextMenu==null) continue;
					
				XmlNode ctxNode = doc.CreateNode(XmlNodeType.Element,ctrl.Name,"");
				parentNode.AppendChild(ctxNode);					
				
				SaveMenuItem(ctrl.ContextMenu,ctxNode);					
			}

			return true;
		}

		private bool LoadContextMenus(Languages lang,Form frm,XmlNode parentNode)
		{
			foreach(Control ctrl in frm.Controls)
			{
				if(ctrl.ContextMenu==null) continue;
					
				// Every saved element whose name equals the control's Name is applied to that
				// control's menu.
				foreach(XmlNode xn in parentNode.ChildNodes)
				{
					if(xn.Name==ctrl.Name)
					{
						LoadMenuItem(ctrl.ContextMenu,xn);
					} 
				}
			}
			

			return true;
		}

		private bool SaveFormCaption(Languages lang,Form frm)
		{

			// RemoveAll also drops the previous LanguageText attribute before the new one is
			// added.
			FormCaptionNode.RemoveAll();
			XmlAttribute new_attr = doc.CreateAttribute("","LanguageText","");
			new_attr.Value=frm.Text;
			FormCaptionNode.Attributes.Append(new_attr);

			return true;
		}

		private bool LoadFormCaption(Languages lang,Form frm)
		{
			frm.Text = FormCaptionNode.Attributes["LanguageText"].Value;			
			return true;
		}	

		private void SaveStatusBarPanels(Languages lang,StatusBar.StatusBarPanelCollection ctrls,XmlNode parentNode)
		{
			// Panels are named by position with a local counter, e.g. the third panel becomes
			// Panel2.
			int i = 0;
			foreach(StatusBarPanel sbp in ctrls)
			{				
				XmlNode xn = doc.CreateNode(XmlNodeType.Element,"Panel"+i.ToString(),"");
				XmlAttribute new_attr = doc.CreateAttribute("","LanguageText","");
				new_attr.Value=sbp.Text;
				xn.Attributes.Append(new_attr);
				parentNode.AppendChild(xn);
				
				i++;
			}
		}

		public bool Load(Form frm)
		{
			
			string fn="";
		 
			if(currentLanguage==Languages.Russian) fn="russian";
			if(currentLanguage==Languages.English) fn="english";
			if(currentLanguage==Languages.Dutch) fn="dutch";
			if(currentLanguage==Languages.Swedish) fn="swedish";
			if(currentLanguage==Languages.Polish) fn="polish";
		
			fn=filename_prefix+fn;
			fn=fn+"."+frm.Name;
			fn+=filename_postfix;
			
			

			try
			{
				doc.Load(fn);
			}
			catch(Exception e)
			{
				// Only a missing file shows a message; any other load error returns false
				// silently.
				if(e is FileNotFoundException)
				{
					MessageBox.Show(String.Format("Can't find language file \"{0}\"\nPlease sure that it placed in the application directory!",fn),"File not found",MessageBoxButtons.OK,MessageBoxIcon.Error);

				}
				return false;
			}

			// doc.Load replaced the document's contents, so the section fields are rebound by
			// position to the freshly loaded nodes.
			root = doc.DocumentElement;						
			
			FormCaptionNode = root.ChildNodes.Item(0);
			MainMenuNode = root.ChildNodes.Item(1);
			ControlsNode = root.ChildNodes.Item(2);
			ContextMenusNode = root.ChildNodes.Item(3);

			// Applies caption, main menu, controls and context menus in the same order Save stores
			// them.
			LoadFormCaption(currentLanguage,frm);
			LoadMenuItems(currentLanguage,frm);					  
			LoadControls(currentLanguage,frm.Controls,ControlsNode);
			LoadContextMenus(currentLanguage,frm,ContextMenusNode);
	

		
			return true;
		}

		private bool LoadStringResources()
		{
			string fn = "";
		 
			if(currentLanguage==Languages.Russian) fn="russian";
			if(currentLanguage==Languages.English) fn="english";
			if(currentLanguage==Languages.Dutch) fn="dutch";
			if(currentLanguage==Languages.Swedish) fn="swedish";
			if(currentLanguage==Languages.Polish) fn="polish";

			fn=filename_prefix+fn;
			// For Polish this builds "Language/polish.resources.lng.xml".
			fn+=".resources";
 			fn+=filename_postfix;
						
			XmlDocument mdoc = new XmlDocument();
			mdoc.XmlResolver = null;
			XmlNode mroot = mdoc.CreateNode(XmlNodeType.Element,"Language","");
			StringsNode=mdoc.CreateNode(XmlNodeType.Element,"StringRecources","");
			mroot.AppendChild(StringsNode);
			mdoc.AppendChild(mroot);
			XmlDeclaration xmldecl;
			xmldecl=mdoc.CreateXmlDeclaration("1.0",null,null);
			mdoc.InsertBefore(xmldecl, mroot);


			try
			{
				mdoc.Load(fn);
			}			
			catch(Exception e)
			{
				if(e is FileNotFoundException)
				{
					MessageBox.Show(String.Format("Can't find language file \"{0}\"\nPlease sure that it placed in the application directory!",fn),"File not found",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				// Because Clear runs only after a successful load, a failed load keeps the
				// previous language's strings.
				return false;
			}

			mroot = mdoc.DocumentElement;						
			StringsNode = mroot.ChildNodes.Item(0); // language/stringresources					

			mStringResources.Clear();

			foreach(XmlNode xn in StringsNode.ChildNodes)
			{
				// Each child element becomes one entry keyed by its element name, with its
				// LanguageText attribute as the value.
				DictionaryEntry de = new DictionaryEntry(xn.Name,xn.Attributes["LanguageText"].Value);
				mStringResources.Add(de);
			
			}

			
			return true;
		}
				

		public bool Save(Languages lang,Form frm)
		{
			
			SaveFormCaption(lang,frm);
			SaveMenuItems(lang,frm);
			// Emptied before the form's controls are handed to SaveControls, so a repeated save
			// starts from an empty Controls section.
			ControlsNode.RemoveAll();
			SaveControls(lang,frm.Controls,ControlsNode);
			SaveContextMenus(lang,frm,ContextMenusNode);
	
			// Creates the Language folder so the first save of a fresh install can write its file.
			if (!Directory.Exists(filename_prefix))
			{
				Directory.CreateDirectory(filename_prefix);
			}

			string fn="";
			if(lang==Languages.Russian) fn="russian";
			if(lang==Languages.English) fn="english";
			if(lang==Languages.Dutch) fn="dutch";
			if(lang==Languages.Swedish) fn="swedish";
			if(lang==Languages.Polish) fn="polish";
			fn=filename_prefix+fn;
			fn=fn+"."+frm.Name;
			fn+=filename_postfix;
			
			try
			{
				doc.Save(fn);
			}
			catch(Exception e)
			{
				// Any write error is shown to the user and reported as false.
				MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
		
	}

}
