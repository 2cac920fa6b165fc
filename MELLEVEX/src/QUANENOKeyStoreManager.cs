using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace MELLEVEX
{
    // @interface QUANENOKeyStoreManager : NSObject
    [BaseType(typeof (NSObject))]
    public interface QUANENOKeyStoreManager
    {
        // -(nullable NSData *)dataForKey:(NSString * _Nonnull)key keychainID:(NSString * _Nonnull)keychain __attribute__((warn_unused_result("")));
        [Export ("dataForKey:keychainID:")]
        [return: NullAllowed]
        NSData DataForKey (string key, string keychain);

        // -(BOOL)keyWithLabelExists:(NSString * _Nonnull)keyLabel __attribute__((warn_unused_result("")));
        [Export ("keyWithLabelExists:")]
        bool KeyExists (string keyLabel);

        // -(BOOL)keyExists:(NSString * _Nonnull)keyLabel keychain:(NSString * _Nonnull)keychain __attribute__((warn_unused_result("")));
        [Export ("keyExists:keychain:")]
        bool KeyExists (string keyLabel, string keychain);

        // -(void)removeKeyWithLabel:(NSString * _Nonnull)keyLabel;
        [Export ("removeKeyWithLabel:")]
        void RemoveKey (string keyLabel);

        // -(BOOL)removeKeyChainWithID:(NSString * _Nonnull)keychain __attribute__((warn_unused_result("")));
        [Export ("removeKeyChainWithID:")]
        bool RemoveKeyChain (string keychain);

        // -(QUANENOEncryptionKey * _Nonnull)retrieveKeyWithLabel:(NSString * _Nonnull)keyLabel autoCreate:(BOOL)create;
        [Export ("retrieveKeyWithLabel:autoCreate:")]
        QUANENOEncryptionKey RetrieveKey (string keyLabel, bool create);

        // -(int)storeData:(NSData * _Nonnull)data forKey:(NSString * _Nonnull)key keychainID:(NSString * _Nonnull)keychain __attribute__((warn_unused_result("")));
        [Export ("storeData:forKey:keychainID:")]
        int StoreData (NSData data, string key, string keychain);

        // -(void)storeKey:(QUANENOEncryptionKey * _Nonnull)key withLabel:(NSString * _Nonnull)keyLabel;
        [Export ("storeKey:withLabel:")]
        void StoreKey (QUANENOEncryptionKey key, string keyLabel);

        // +(QUANENOKeyStoreManager * _Nonnull)sharedInstance __attribute__((warn_unused_result("")));
        [Static]
        [Export ("sharedInstance")]
        QUANENOKeyStoreManager SharedInstance { get; }
    }
}
