/*
 * Stand-in for Windows' user32.dll under Mono (stubs/user32, see the README).
 *
 * Mono on X11 has no user32: a program's [DllImport("user32.dll")] is mapped to this library by a
 * <dllmap> line in the program's .config. It exports the calls the programs declare:
 *   SendMessage  - delivers the message to the Mono WinForms window with that handle, in this
 *                  process, on the window's own thread, and waits for its answer. Pointers such
 *                  as WM_COPYDATA's lParam stay valid because sender and receiver share one
 *                  address space. WM_CLOSE sent from a modal form's (ShowDialog's) own thread
 *                  sets its DialogResult to Cancel, which ends the dialog as WM_CLOSE does on
 *                  Windows: Mono's form ignores WM_CLOSE while X has another modal form active,
 *                  as X may still have right after ShowDialog (the window manager activates a
 *                  shown form later, and without one the focus stays where it was).
 *   PostMessage  - queues the message for that window and returns at once.
 *   SystemParametersInfo - only SPI_SETKEYBOARDCUES is called; X11 has no such system setting.
 * The messages reach managed code through Mono's embedding API (found with dlsym in the running
 * mono): Control.FromHandle finds the window, Control.Invoke runs NativeWindow.WndProc on its
 * thread (SendMessage), XplatUI.PostMessage queues it (PostMessage). A P/Invoke leaves its thread
 * in GC-safe (blocking) mode, in which the runtime must not be entered, so each call switches back
 * with mono_threads_attach_coop first (on a contended runtime lock Mono aborts otherwise).
 *   ReceiveOnSenderThread (not in Windows' user32) - marks a window of a stand-in that plays
 *                  another program in this process (the host MA1): its messages, sent or posted,
 *                  run its WndProc at once on the sender's thread, as that program's own thread
 *                  would, so they never wait for the window's thread.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void *P;

static P (*m_domain_get)(void);
static P (*m_thread_attach)(P);
static P (*m_image_loaded)(const char *);
static P (*m_get_corlib)(void);
static P (*m_class_from_name)(P, const char *, const char *);
static P (*m_class_get_method_from_name)(P, const char *, int);
static P (*m_class_get_nested_types)(P, P *);
static const char *(*m_class_get_name)(P);
static P (*m_class_get_type)(P);
static P (*m_type_get_object)(P, P);
static P (*m_method_get_object)(P, P, P);
static P (*m_runtime_invoke)(P, P, void **, P *);
static P (*m_value_box)(P, P, void *);
static void *(*m_object_unbox)(P);
static P (*m_object_isinst)(P, P);
static P (*m_get_intptr_class)(void);
static P (*m_get_object_class)(void);
static P (*m_array_new)(P, P, uintptr_t);
static char *(*m_array_addr_with_size)(P, int, uintptr_t);
static void (*m_gc_wbarrier_set_arrayref)(P, void *, P);
static uint32_t (*m_gchandle_new)(P, int);
static P (*m_gchandle_get_target)(uint32_t);
static P (*m_attach_coop)(P, void **);
static void (*m_detach_coop)(P, void **);

static pthread_once_t once = PTHREAD_ONCE_INIT;
static int ready;
static P domain, msg_class, from_handle, control_invoke, xplat_post;
static P form_class, form_modal, form_set_result, invoke_required;
static uint32_t wndproc_delegate;   /* GC handle of a WndProcDelegate for NativeWindow.WndProc */
static P wndproc;                   /* NativeWindow.WndProc(hwnd, msg, wParam, lParam) */

#define SYM(v, name) if (!(*(void **)&v = dlsym(RTLD_DEFAULT, name))) { fprintf(stderr, "user32: %s not found\n", name); return; }

static void init(void)
{
    SYM(m_thread_attach, "mono_thread_attach");
    SYM(m_image_loaded, "mono_image_loaded");
    SYM(m_get_corlib, "mono_get_corlib");
    SYM(m_class_from_name, "mono_class_from_name");
    SYM(m_class_get_method_from_name, "mono_class_get_method_from_name");
    SYM(m_class_get_nested_types, "mono_class_get_nested_types");
    SYM(m_class_get_name, "mono_class_get_name");
    SYM(m_class_get_type, "mono_class_get_type");
    SYM(m_type_get_object, "mono_type_get_object");
    SYM(m_method_get_object, "mono_method_get_object");
    SYM(m_runtime_invoke, "mono_runtime_invoke");
    SYM(m_value_box, "mono_value_box");
    SYM(m_object_unbox, "mono_object_unbox");
    SYM(m_object_isinst, "mono_object_isinst");
    SYM(m_get_intptr_class, "mono_get_intptr_class");
    SYM(m_get_object_class, "mono_get_object_class");
    SYM(m_array_new, "mono_array_new");
    SYM(m_array_addr_with_size, "mono_array_addr_with_size");
    SYM(m_gc_wbarrier_set_arrayref, "mono_gc_wbarrier_set_arrayref");
    SYM(m_gchandle_new, "mono_gchandle_new");
    SYM(m_gchandle_get_target, "mono_gchandle_get_target");

    domain = m_domain_get();   /* the calling domain: a test runner runs the program in a child domain */
    m_thread_attach(domain);
    P swf = m_image_loaded("System.Windows.Forms");
    if (!swf) { fprintf(stderr, "user32: System.Windows.Forms is not loaded\n"); return; }
    P control = m_class_from_name(swf, "System.Windows.Forms", "Control");
    P native_window = m_class_from_name(swf, "System.Windows.Forms", "NativeWindow");
    P xplat = m_class_from_name(swf, "System.Windows.Forms", "XplatUI");
    P x11 = m_class_from_name(swf, "System.Windows.Forms", "XplatUIX11");
    msg_class = m_class_from_name(swf, "System.Windows.Forms", "Msg");
    from_handle = m_class_get_method_from_name(control, "FromHandle", 1);
    control_invoke = m_class_get_method_from_name(control, "Invoke", 2);
    xplat_post = m_class_get_method_from_name(xplat, "PostMessage", 4);
    wndproc = m_class_get_method_from_name(native_window, "WndProc", 4);
    form_class = m_class_from_name(swf, "System.Windows.Forms", "Form");
    form_modal = m_class_get_method_from_name(form_class, "get_Modal", 0);
    form_set_result = m_class_get_method_from_name(form_class, "set_DialogResult", 1);
    invoke_required = m_class_get_method_from_name(control, "get_InvokeRequired", 0);

    /* Delegate.CreateDelegate(typeof(XplatUIX11.WndProcDelegate), NativeWindow.WndProc) */
    P iter = NULL, k, delegate_class = NULL;
    while ((k = m_class_get_nested_types(x11, &iter)))
        if (!strcmp(m_class_get_name(k), "WndProcDelegate")) delegate_class = k;
    P create = m_class_get_method_from_name(m_class_from_name(m_get_corlib(), "System", "Delegate"), "CreateDelegate", 2);
    if (!from_handle || !control_invoke || !xplat_post || !wndproc || !delegate_class || !create
        || !form_modal || !form_set_result || !invoke_required) {
        fprintf(stderr, "user32: System.Windows.Forms members not found\n");
        return;
    }
    void *args[2] = { m_type_get_object(domain, m_class_get_type(delegate_class)),
                      m_method_get_object(domain, wndproc, native_window) };
    P exc = NULL;
    P d = m_runtime_invoke(create, NULL, args, &exc);
    if (!d || exc) { fprintf(stderr, "user32: delegate not made\n"); return; }
    wndproc_delegate = m_gchandle_new(d, 0);
    ready = 1;
}

static pthread_once_t coop_once = PTHREAD_ONCE_INIT;

static void coop_init(void)
{
    SYM(m_domain_get, "mono_domain_get");
    SYM(m_attach_coop, "mono_threads_attach_coop");
    SYM(m_detach_coop, "mono_threads_detach_coop");
}

/* Enters the runtime from this thread, in the caller's domain (a foreign thread joins the first
 * caller's); the result goes to m_detach_coop. */
static P enter(void **cookie)
{
    pthread_once(&coop_once, coop_init);
    P d = m_domain_get();
    return m_attach_coop(d ? d : domain, cookie);
}

/* The four message arguments as the object[] that WndProc takes. */
static P message_args(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    P arr = m_array_new(domain, m_get_object_class(), 4);
    P v[4] = { m_value_box(domain, m_get_intptr_class(), &hwnd), m_value_box(domain, msg_class, &msg),
               m_value_box(domain, m_get_intptr_class(), &wparam), m_value_box(domain, m_get_intptr_class(), &lparam) };
    for (int i = 0; i < 4; i++)
        m_gc_wbarrier_set_arrayref(arr, m_array_addr_with_size(arr, sizeof(P), i), v[i]);
    return arr;
}

/* The marked windows are kept in the environment, which every copy of this library in the
 * process shares (each program loads its own copy from its folder). */
#define DIRECT "USER32_RECEIVE_ON_SENDER_THREAD"

static int is_direct(intptr_t hwnd)
{
    char key[16];
    snprintf(key, sizeof key, " %d ", (int32_t)hwnd);
    const char *list = getenv(DIRECT);
    return list && strstr(list, key);
}

void ReceiveOnSenderThread(intptr_t hwnd)
{
    char list[1024];
    const char *old = getenv(DIRECT);
    snprintf(list, sizeof list, "%s %d ", old ? old : "", (int32_t)hwnd);
    setenv(DIRECT, list, 1);
}

/* Runs the window's WndProc on this thread. */
static intptr_t call_direct(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    P exc = NULL;
    void *a[4] = { &hwnd, &msg, &wparam, &lparam };
    P result = m_runtime_invoke(wndproc, NULL, a, &exc);
    return result && !exc ? *(intptr_t *)m_object_unbox(result) : 0;
}

#define WM_CLOSE 0x10

/* A bool property of obj, read on this thread. */
static int is_true(P getter, P obj)
{
    P exc = NULL;
    P result = m_runtime_invoke(getter, obj, NULL, &exc);
    return result && !exc && *(uint8_t *)m_object_unbox(result);
}

/* Window handles and wParam fit in 32 bits (X11 window ids); callers that declare them as int
 * leave the upper half of the register undefined, so only the lower half is read. */
static intptr_t send_message(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    pthread_once(&once, init);
    if (!ready) return 0;
    hwnd = (int32_t)hwnd;
    wparam = (int32_t)wparam;
    m_thread_attach(domain);
    if (is_direct(hwnd)) return call_direct(hwnd, msg, wparam, lparam);
    P exc = NULL;
    void *a1[1] = { &hwnd };
    P control = m_runtime_invoke(from_handle, NULL, a1, &exc);
    if (!control || exc) return 0;   /* no window with that handle */
    if (msg == WM_CLOSE && m_object_isinst(control, form_class) && is_true(form_modal, control)
        && !is_true(invoke_required, control)) {
        int32_t cancel = 2;   /* DialogResult.Cancel */
        void *a[1] = { &cancel };
        m_runtime_invoke(form_set_result, control, a, &exc);
        return 0;
    }
    void *a2[2] = { m_gchandle_get_target(wndproc_delegate), message_args(hwnd, msg, wparam, lparam) };
    P result = m_runtime_invoke(control_invoke, control, a2, &exc);
    if (!result || exc) return 0;
    return *(intptr_t *)m_object_unbox(result);
}

intptr_t SendMessage(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    void *cookie = NULL;
    P orig = enter(&cookie);
    intptr_t result = send_message(hwnd, msg, wparam, lparam);
    m_detach_coop(orig, &cookie);
    return result;
}

static int32_t post_message(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    pthread_once(&once, init);
    if (!ready) return 0;
    hwnd = (int32_t)hwnd;
    wparam = (int32_t)wparam;
    m_thread_attach(domain);
    if (is_direct(hwnd)) return call_direct(hwnd, msg, wparam, lparam), 1;
    P exc = NULL;
    void *a[4] = { &hwnd, &msg, &wparam, &lparam };
    P result = m_runtime_invoke(xplat_post, NULL, a, &exc);
    return result && !exc && *(uint8_t *)m_object_unbox(result);
}

int32_t PostMessage(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    void *cookie = NULL;
    P orig = enter(&cookie);
    int32_t result = post_message(hwnd, msg, wparam, lparam);
    m_detach_coop(orig, &cookie);
    return result;
}

#define SPI_SETKEYBOARDCUES 0x100B

/* Access-key underlines are a Windows system setting; X11 has none, so setting it succeeds
 * without effect and any other action is refused. */
int32_t SystemParametersInfo(int32_t action, int32_t param, intptr_t pvparam, int32_t winini)
{
    return action == SPI_SETKEYBOARDCUES;
}
