/*
 * Stand-in for the Objective-C runtime (libobjc.dylib). There is no Objective-C on this
 * machine: every message send answers nil / 0 (integer and floating-point result registers
 * cleared, so a bool, a pointer, a double or a small struct result all read as zero), except
 * an object message (objc_msgSend, objc_msgSendSuper) whose selector the managed side gave an
 * answer (objc_standin_answer: an object where the code reads a nil answer and throws), and the
 * class / selector / block functions answer NULL or do nothing. Built by gcc during the
 * stubs/iOS build; the managed side maps "libobjc" DllImports here.
 */
#include <stddef.h>

#define ZERO_SEND(name) ZERO_SEND_ASM(name)

#if defined(__x86_64__)
/* rax/rdx: integer results; xmm0/xmm1: floating-point and small-struct results. */
#define ZERO_SEND_ASM(name) \
	__asm__ (".text\n.globl " #name "\n.type " #name ",@function\n" #name ":\n" \
		"\txorl %eax, %eax\n\txorl %edx, %edx\n\txorps %xmm0, %xmm0\n\txorps %xmm1, %xmm1\n\tret\n" \
		".size " #name ", .-" #name "\n");
/* _stret: the first argument is the caller's result buffer; it is returned in rax, left as the caller made it. */
#define STRET_SEND_ASM(name) \
	__asm__ (".text\n.globl " #name "\n.type " #name ",@function\n" #name ":\n" \
		"\tmovq %rdi, %rax\n\txorl %edx, %edx\n\txorps %xmm0, %xmm0\n\txorps %xmm1, %xmm1\n\tret\n" \
		".size " #name ", .-" #name "\n");
/* rdi: receiver, rsi: selector, as objc_standin_lookup takes them; its answer is left in rax. */
#define ANSWER_SEND_ASM(name) \
	__asm__ (".text\n.globl " #name "\n.type " #name ",@function\n" #name ":\n" \
		"\tsubq $8, %rsp\n\tcall objc_standin_lookup@PLT\n\taddq $8, %rsp\n" \
		"\txorl %edx, %edx\n\txorps %xmm0, %xmm0\n\txorps %xmm1, %xmm1\n\tret\n" \
		".size " #name ", .-" #name "\n");
#elif defined(__aarch64__)
/* x0/x1: integer results; d0-d3: floating-point results and homogeneous float structs (CGRect, UIEdgeInsets). */
#define ZERO_SEND_ASM(name) \
	__asm__ (".text\n.globl " #name "\n.type " #name ",%function\n" #name ":\n" \
		"\tmov x0, #0\n\tmov x1, #0\n\tmovi d0, #0\n\tmovi d1, #0\n\tmovi d2, #0\n\tmovi d3, #0\n\tret\n" \
		".size " #name ", .-" #name "\n");
#define STRET_SEND_ASM(name) ZERO_SEND_ASM(name)
/* x0: receiver, x1: selector, as objc_standin_lookup takes them; its answer is left in x0. */
#define ANSWER_SEND_ASM(name) \
	__asm__ (".text\n.globl " #name "\n.type " #name ",%function\n" #name ":\n" \
		"\tstp x29, x30, [sp, #-16]!\n\tmov x29, sp\n\tbl objc_standin_lookup\n\tldp x29, x30, [sp], #16\n" \
		"\tmov x1, #0\n\tmovi d0, #0\n\tmovi d1, #0\n\tmovi d2, #0\n\tmovi d3, #0\n\tret\n" \
		".size " #name ", .-" #name "\n");
#else
#error "objc stand-in: unsupported architecture"
#endif

/* The answers the managed side gave, by selector. */
#define MAX_ANSWERS 64
static void *answer_selectors [MAX_ANSWERS];
static void *answer_objects [MAX_ANSWERS];
static int answer_count;

void objc_standin_answer (void *sel, void *obj)
{
	for (int i = 0; i < answer_count; i++)
		if (answer_selectors [i] == sel) {
			answer_objects [i] = obj;
			return;
		}
	if (answer_count < MAX_ANSWERS) {
		answer_selectors [answer_count] = sel;
		answer_objects [answer_count++] = obj;
	}
}

void *objc_standin_lookup (void *receiver, void *sel)
{
	(void) receiver;
	for (int i = 0; i < answer_count; i++)
		if (answer_selectors [i] == sel)
			return answer_objects [i];
	return NULL;
}

ANSWER_SEND_ASM(objc_msgSend)
ANSWER_SEND_ASM(objc_msgSendSuper)
ANSWER_SEND_ASM(objc_msgSendSuper2)
ZERO_SEND(objc_msgSend_fpret)
ZERO_SEND(objc_msgSend_fp2ret)
STRET_SEND_ASM(objc_msgSend_stret)
STRET_SEND_ASM(objc_msgSendSuper_stret)
STRET_SEND_ASM(objc_msgSendSuper2_stret)

/* Classes, selectors, protocols: nothing is registered natively. */
void *objc_getClass (const char *name) { (void) name; return NULL; }
void *objc_lookUpClass (const char *name) { (void) name; return NULL; }
void *objc_getMetaClass (const char *name) { (void) name; return NULL; }
void *objc_getProtocol (const char *name) { (void) name; return NULL; }
void *sel_registerName (const char *name) { (void) name; return NULL; }
void *sel_getUid (const char *name) { (void) name; return NULL; }
const char *sel_getName (void *sel) { (void) sel; return NULL; }
const char *class_getName (void *cls) { (void) cls; return NULL; }
void *class_getSuperclass (void *cls) { (void) cls; return NULL; }
void *object_getClass (void *obj) { (void) obj; return NULL; }
void *objc_allocateClassPair (void *superclass, const char *name, size_t extra) { (void) superclass; (void) name; (void) extra; return NULL; }
void objc_registerClassPair (void *cls) { (void) cls; }
void objc_disposeClassPair (void *cls) { (void) cls; }
signed char class_addMethod (void *cls, void *sel, void *imp, const char *types) { (void) cls; (void) sel; (void) imp; (void) types; return 0; }
signed char class_addIvar (void *cls, const char *name, size_t size, unsigned char alignment, const char *types) { (void) cls; (void) name; (void) size; (void) alignment; (void) types; return 0; }
signed char class_addProtocol (void *cls, void *protocol) { (void) cls; (void) protocol; return 0; }
signed char class_respondsToSelector (void *cls, void *sel) { (void) cls; (void) sel; return 0; }
void *class_getInstanceMethod (void *cls, void *sel) { (void) cls; (void) sel; return NULL; }
void *class_getMethodImplementation (void *cls, void *sel) { (void) cls; (void) sel; return NULL; }

/* Memory management and blocks: nothing native to keep alive. */
void *objc_retain (void *obj) { return obj; }
void objc_release (void *obj) { (void) obj; }
void *objc_autorelease (void *obj) { return obj; }
void *objc_autoreleasePoolPush (void) { return NULL; }
void objc_autoreleasePoolPop (void *pool) { (void) pool; }
void *_Block_copy (const void *block) { return (void *) block; }
void _Block_release (const void *block) { (void) block; }
