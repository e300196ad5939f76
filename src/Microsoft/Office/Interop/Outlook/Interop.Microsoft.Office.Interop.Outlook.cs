using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    // Summary:
    //     Specifies the format of a Microsoft Outlook data store.
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlStoreType")]
    public enum OlStoreType
    {
        // Summary:
        //     The default store format.
        olStoreDefault = 1,
        //
        // Summary:
        //     A Unicode personal folder (.pst) file.
        olStoreUnicode = 2,
        //
        // Summary:
        //     An ANSI (non-Unicode) personal folder (.pst) file.
        olStoreANSI = 3,
    }

    // Summary:
    //     Provides direct access to the properties and methods of the parent of the SyncEnd
    //     event.
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.SyncObjectEvents_SyncEndEventHandler")]
    public delegate void SyncObjectEvents_SyncEndEventHandler();

    // Summary:
    //     Represents a folder that is used to store Microsoft Outlook items and can contain
    //     other MAPIFolder objects.
    [ComImport]
    [Guid("00063006-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface MAPIFolder
    {
        // Summary:
        //     Returns a Folders collection that represents all Outlook folders within the
        //     specified folder.
        //
        // Returns:
        //     A Folders collection that represents all the Outlook folders within the specified
        //     folder.
        [DispId(8451)]
        Folders Folders { [return: MarshalAs(UnmanagedType.Interface)] get; }
        //
        // Summary:
        //     Returns an Items collection that contains Outlook items in the folder.
        //
        // Returns:
        //     An Items collection in the parent folder.
        [DispId(12544)]
        Items Items { [return: MarshalAs(UnmanagedType.Interface)] get; }
        //
        // Summary:
        //     Sets or Returns the display name of the parent folder.
        //
        // Returns:
        //     The display name of the parent folder.
        [DispId(12289)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        //
        // Summary:
        //     Copies the specified Outlook folder to the specified parent folder.
        //
        // Parameters:
        //   DestinationFolder:
        //     Parent folder to receive the copy.
        //
        // Returns:
        //     A MAPIFolder object that represents the copied folder.
        [DispId(61490)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder CopyTo([In][MarshalAs(UnmanagedType.Interface)] MAPIFolder DestinationFolder);
        //
        // Summary:
        //     Removes a MAPIFolder object from its parent folder.
        [DispId(61509)]
        void Delete();
    }

    // Summary:
    //     Provides access to a specific synchronization object for a particular synchronization.
    [ComImport]
    [Guid("00063086-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface SyncObjects : IEnumerable
    {
        /// <summary>
        /// Number of SyncObject entries (send/receive groups) in the current profile. Outlook
        /// collections are one-based, so a loop over the indexer below runs from 1 through Count.
        /// Zero means the profile has no groups, and the indexer must not be called at all. DispId
        /// 80 is the dispatch ID Outlook's type library gives this property. Calls are routed by
        /// that ID, so changing the number would read a different member or fail at run time rather
        /// than at compile time. The same applies to every DispId in these embedded declarations,
        /// which are matched to Outlook's own types through the GUIDs in their TypeIdentifier and
        /// Guid attributes.
        /// </summary>
        [DispId(80)]
        int Count { get; }

        //
        // Summary:
        //     Returns the SyncObject object given its position in the Synchronizations collection.
        //
        // Parameters:
        //   Index:
        //     Identifies the position of a SyncObject object in the Synchronizations collection.
        [DispId(0)]
        SyncObject this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

    }

    // Summary:
    //     Provides direct access to the properties and methods of the Application object.
    [ComImport]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Application
    {
        //
        // Summary:
        //     Returns the NameSpace object for the current session.
        [DispId(61451)]
        NameSpace Session { [return: MarshalAs(UnmanagedType.Interface)] get; }

        //
        // Summary:
        //     Returns a NameSpace object of the specified type.
        //
        // Parameters:
        //   Type:
        //     Specifies the type of the namespace to be returned.
        [DispId(272)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NameSpace GetNamespace([In][MarshalAs(UnmanagedType.BStr)] string Type);


        /// <summary>
        /// Closes the Outlook application that this object controls, including its windows and its
        /// MAPI session. After it returns, any NameSpace, folder, store or item object taken from
        /// this instance is disconnected. A call through such an object then raises a COM
        /// exception. Remove added stores and call Logoff on the NameSpace before Quit, not after.
        /// Quit ends only this application instance and does not delete the profile or any .pst
        /// file added to it. DispId 275 must stay equal to the ID in Outlook's type library,
        /// because the call is dispatched by number and not by name.
        /// </summary>
        [DispId(275)]
        void Quit();

    }

    // Summary:
    //     Represents a collection of Folder objects.
    [ComImport]
    [Guid("00063040-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    [TypeIdentifier]
    public interface _Folders : IEnumerable
    {
        //
        // Summary:
        //     Creates a subfolder in an existing folder collection. Returns the newly created
        //     MAPIFolder object.
        //
        // Parameters:
        //   Name:
        //     The Name that will be displayed for the folder.
        //
        //   Type:
        //     Optional. Specifies the type of the folder. Corresponds to one of the types specified
        //     by OlDefaultFolders constants.

        [DispId(95)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Type);

    }

    // Summary:
    //     Provides direct access to the properties and methods of NameSpace objects.
    [ComImport]
    [Guid("00063002-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _NameSpace
    {
        //
        // Summary:
        //     Returns the NameSpace object representing the Outlook session.
        [DispId(61451)]
        NameSpace Session { [return: MarshalAs(UnmanagedType.Interface)] get; }

        //
        // Summary:
        //     Returns the Folders collection representing all folders in all data stores available
        //     in the current profile.
        [DispId(8451)]
        Folders Folders { [return: MarshalAs(UnmanagedType.Interface)] get; }

        //
        // Summary:
        //     Returns a MAPIFolder object representing one of the Microsoft Outlook default
        //     folders.
        //
        // Parameters:
        //   FolderType:
        //     An OlDefaultFolders constant that specifies the type of default folder to be
        //     returned.
        //
        // Returns:
        //     A MAPIFolder object representing the specified folder.
        [DispId(8459)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetDefaultFolder([In] OlDefaultFolders FolderType);


        //
        // Summary:
        //     Logs off the MAPI subsystem and ends the Outlook session.
        [DispId(8454)]
        void Logoff();

        //
        // Summary:
        //     Logs on to the MAPI subsystem and starts an Outlook session.
        //
        // Parameters:
        //   Profile:
        //     Optional. Specifies the profile to be used.
        //
        //   Password:
        //     Optional. Specifies the password associated with the profile.
        //
        //   ShowDialog:
        //     Optional. Specifies whether the logon dialog boxes are displayed.
        //
        //   NewSession:
        //     Optional. Specifies whether a new session is created.
        [DispId(8453)]
        void Logon([In][Optional][MarshalAs(UnmanagedType.Struct)] object Profile,
                   [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password,
                   [In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowDialog,
                   [In][Optional][MarshalAs(UnmanagedType.Struct)] object NewSession);

        //
        // Summary:
        //     Returns the SyncObjects collection.
        [DispId(8472)]
        SyncObjects SyncObjects { [return: MarshalAs(UnmanagedType.Interface)] get; }

        //
        // Summary:
        //     Removes a message store from the MAPI session.
        //
        // Parameters:
        //   Folder:
        //     A MAPIFolder object that represents the root folder of the MAPI message
        //     store.
        [DispId(8474)]
        void RemoveStore([In][MarshalAs(UnmanagedType.Interface)] MAPIFolder Folder);

        //
        // Summary:
        //     Adds a PST (or any other store) to the current profile with control of
        //     the format.
        //
        // Parameters:
        //   Store:
        //     Required. The information used to find the appropriate message store provider
        //     (typically the PathName for a PST)
        //
        //   Type:
        //     Required. Indicates the format of the store
        [DispId(64197)]
        void AddStoreEx([In][MarshalAs(UnmanagedType.Struct)] object Store, [In] OlStoreType Type);

        //
        // Summary:
        //     Returns the name of the profile used during the current session.
        [DispId(64213)]
        string CurrentProfileName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        //
        // Summary:
        //     Returns a Stores object
        [DispId(64216)]
        Stores Stores { [return: MarshalAs(UnmanagedType.Interface)] get; }

        //
        // Summary:
        //     Sends and receives Microsoft Outlook items immediately.
        //
        // Parameters:
        //   showProgressDialog:
        //     True to display the Send/Receive progress dialog box, False to suppress it.
        [DispId(64215)]
        void SendAndReceive([In] bool showProgressDialog);
    }

    // Summary:
    //     Specifies the folder type for a specified folder.
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlDefaultFolders")]
    public enum OlDefaultFolders
    {
        // Summary:
        //     The All Public Folders folder in the Exchange Public Folders store.
        olPublicFoldersAllPublicFolders = 18,
    }

    // Summary:
    //     Represents an entire Microsoft Outlook application.
    [ComImport]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Application : _Application
    {
    }

    // Summary:
    //     Represents an abstract root object for any data source.
    [ComImport]
    [Guid("00063002-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface NameSpace : _NameSpace
    {
    }

    // Summary:
    //     Contains a set of Folder objects that represent all the available Outlook folders
    //     in a specific subset at one level of the folder tree.
    [ComImport]
    [Guid("00063040-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Folders : _Folders
    {
    }

    // Summary:
    //     Represents an Outlook folder.
    [ComImport]
    [Guid("00063006-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Folder : MAPIFolder
    {
    }

    // Summary:
    //     Contains a collection of Outlook item objects in a folder.
    [ComImport]
    [Guid("00063041-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Items : IEnumerable
    {
        // Summary:
        //     Returns the count of objects in the specified collection.
        [DispId(80)]
        int Count { get; }

        // Summary:
        //     Returns the first object in the collection.
        [DispId(86)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFirst();

        // Summary:
        //     Returns the last object in the collection.
        [DispId(88)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetLast();
    }

    // Summary:
    //     Represents a mail message.
    [ComImport]
    [Guid("00063034-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface MailItem
    {
        // Summary:
        //     Returns the date and time at which the mail item was sent.
        [DispId(57)]
        System.DateTime SentOn { get; }

        // Summary:
        //     Returns or sets the subject for the Outlook item.
        [DispId(55)]
        string Subject { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        // Summary:
        //     Returns an Attachments object that represents all the attachments for the
        //     specified item.
        [DispId(63509)]
        Attachments Attachments { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    // Summary:
    //     Contains a set of Attachment objects that represent the attachments in an Outlook
    //     item.
    [ComImport]
    [Guid("0006303C-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Attachments : IEnumerable
    {
        // Summary:
        //     Returns the count of objects in the specified collection.
        [DispId(80)]
        int Count { get; }
    }

    // Summary:
    //     Represents a file on the local computer or a network drive that stores e-mail
    //     messages and other items for an account in the current profile.
    [ComImport]
    [Guid("000630C7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Store
    {
        // Summary:
        //     Returns the full file path for a Personal Folders File (.pst) or an Offline
        //     Folder File (.ost) store.
        [DispId(64523)]
        string FilePath { [return: MarshalAs(UnmanagedType.BStr)] get; }

        // Summary:
        //     Returns a Folder object representing the root-level folder of the Store.
        [DispId(64525)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetRootFolder();
    }

    // Summary:
    //     A set of Store objects representing all the stores available in the current
    //     profile.
    [ComImport]
    [Guid("000630C6-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Stores : IEnumerable
    {
        // Summary:
        //     Returns the count of objects in the specified collection.
        [DispId(80)]
        int Count { get; }
    }

    // Summary:
    //     Represents a Send/Receive group for a user.
    [ComImport]
    [Guid("00063084-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface SyncObject
    {
        // Summary:
        //     Begins synchronizing a user's folders using the specified Send/Receive group.
        [DispId(8449)]
        void Start();

        // Summary:
        //     Occurs immediately after Microsoft Outlook finishes synchronizing a user's
        //     folders using the specified Send/Receive group.
        event SyncObjectEvents_SyncEndEventHandler SyncEnd;
    }
}
