// Stand-in for the native DJ console engine (DjConsRenvatecEng64.dll), which can't be had.
// Built as libDjConsRenvatecEng64.so, which Mono loads for DllImport("DjConsRenvatecEng64.dll").
// It exports the djc* functions that the library reaches through DJCx64, with the marshalling
// that DJCx64.cs declares. Profiles, profile files, the console's event mapping and the virtual
// keyboard are worked out for real; the MIDI hardware is replaced by a ports file named by the
// environment variable DJC_PORTS (see README.md), the console's display by two segments of 16
// cells, and the keyboard window is not drawn.
#include <tinyxml2.h>

#include <sys/stat.h>

#include <algorithm>
#include <chrono>
#include <codecvt>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <functional>
#include <locale>
#include <map>
#include <mutex>
#include <set>
#include <sstream>
#include <string>
#include <thread>
#include <vector>

typedef int16_t i16;
typedef int32_t i32;
typedef std::u16string wstr;

// enumDjcErrorCodes
enum {
    NOERROR = 0, VALUE_OUT_OF_RANGE = -2, INVALID_FILE = -3, CANNOT_CREATE_FILE = -4,
    INVALID_MIDI_DEVICE = -5, INVALID_KEYBOARD = -7, DEVICE_CLOSED = -9, INVALID_EVENT = -10,
    BUFFER_TOO_SMALL = -11,
    NAME_ALREADY_AVAILABLE = -13, INVALID_ITEM = -15, UNSUPPORTED_ITEM = -16,
    MISSING_ITEM_NAME = -17, NO_DISPLAY = -19, INVALID_DISPLAY_SEGMENT = -20,
    INVALID_DISPLAY_CELL = -21, CONSOLE_NOT_CONNECTED = -22, INVALID_PROFILE = -23, GENERIC = -100
};
// enumDjConsoleItemType
enum { BUTTON = 0, BUTTON_WITH_LED = 1, RANGE = 2, LED = 3, DISPLAY = 4 };

typedef void (*CbShort)(i16, i16, i16, i16, i16, i32, i32);
typedef void (*CbRaw)(i16, const unsigned char*, i32, i32, i32);
typedef void (*CbConfig)(i32, i32);
typedef void (*CbOpenRemoved)(i16, i16, i32);
typedef void (*CbUnmapped)(i16, i16, i16, i16, i32, i32);
typedef void (*CbButton)(const char16_t*, i32, i32, i32);
typedef void (*CbRange)(const char16_t*, i32, i16, i32, i32);
typedef void (*CbKeyboard)(i32, i16, i32, i32, i32);

template <class F> struct Callback { F fn = nullptr; i32 data = 0; };

struct Item {
    wstr name, descr, tag;
    int type = 0;
    i16 button[5] = {};  // command pressed, command released, channel, data pressed, data released
    i16 range[3] = {};   // command, channel, control code (ranges and displays)
    i16 led[7] = {};     // commands on, off, blink, channel, data on, off, blink
};

struct Profile {
    wstr info[5];  // device name, name, description, author, URL
    int vendor = 0, product = 0;
    std::vector<Item> items;
};

struct Port {
    bool input = false;
    int vendor = 0, product = 0;
    std::string vendorName, productName, path;
    std::string key() const {
        return (input ? "in\t" : "out\t") + std::to_string(vendor) + "\t" + std::to_string(product) +
               "\t" + vendorName + "\t" + productName + "\t" + path;
    }
};

struct OpenPort {
    Port port;
    bool open = true;
    int owner = 0;
    Callback<CbShort> onShort;
    Callback<CbRaw> onRaw;
    std::set<int> filter;
    i16 attachedOutput = 0;
    long offset = 0;
    std::string pending;
};

struct Task {  // a simulated LED blink or a display scroll, stepped by the poller thread
    long due = 0;
    int delay = 0, step = 0;
    i16 channel = 0, command = 0, data = 0, commandOff = 0, dataOff = 0;  // blink
    std::string text;                                                      // scroll
};

struct Instance {
    Profile profile;
    bool connected = false;
    i16 input = 0, output = 0;
    bool mappedEvents = true;
    Callback<CbConfig> onConfig;
    Callback<CbOpenRemoved> onOpenRemoved;
    Callback<CbUnmapped> onUnmapped;
    Callback<CbButton> onPressed, onReleased;
    Callback<CbRange> onRange;
    Callback<CbKeyboard> onKeyboard;
    std::map<wstr, Task> blinks;
    std::map<int, Task> scrolls;
};

struct Keyboard {
    int parent = 0, ctrl = 0, x = 0, y = 0, width = 0, height = 0;
    i16 low = 0, high = 0, orientation = 0;
    bool notify = false, visible = true;
    i32 colors[9] = {0xC0C0C0, 0xFFFFFF, 0x000000, 0x000000, 0x000000, 0xFF9933, 0x993300, 0x000000, 0x000000};
    bool pressed[128] = {};
    i16 input = 0, output = 0;
};

static const int kSegments = 2, kCells = 16;

// Kept on the heap and never destroyed, so the poller thread may run until the process ends.
struct Engine {
    std::mutex lock;
    int lastError = 0;
    std::map<int, Instance> instances;
    std::vector<Port> ports;
    std::string portsText;
    std::map<i16, OpenPort> open;
    i16 nextPortId = 1;
    std::map<int, Keyboard> keyboards;
    int nextKeyboard = 0x100;
    bool pollerStarted = false;
    std::chrono::steady_clock::time_point start = std::chrono::steady_clock::now();
};
static Engine& E = *new Engine;

// Calls gathered under the lock and made after it is released, since a callback may call back
// into the engine.
typedef std::vector<std::function<void()>> Calls;
static void run(Calls& calls) {
    for (auto& c : calls) c();
}

static long now() {
    return (long)std::chrono::duration_cast<std::chrono::milliseconds>(std::chrono::steady_clock::now() - E.start).count();
}

static int fail(int code) {
    E.lastError = code;
    return code;
}

static std::string utf8(const wstr& s) {
    std::wstring_convert<std::codecvt_utf8_utf16<char16_t>, char16_t> conv("?", u"?");
    return conv.to_bytes(s);
}
static wstr utf16(const std::string& s) {
    std::wstring_convert<std::codecvt_utf8_utf16<char16_t>, char16_t> conv("?", u"?");
    return conv.from_bytes(s);
}
static wstr text(const char16_t* s) { return s ? wstr(s) : wstr(); }

// Writes s into a caller's buffer and ends it with a NUL where there is room, as a native engine
// does; the rest of the buffer is left as it was.
template <class C, class S> static int put(const S& s, C* buffer, int length) {
    if (!buffer || (int)s.size() > length) return fail(BUFFER_TOO_SMALL);
    for (int i = 0; i < length && i <= (int)s.size(); i++) buffer[i] = i < (int)s.size() ? (C)s[i] : (C)0;
    return NOERROR;
}
template <class S> static int put(const S& s, char16_t* buffer, i32* length) {
    int ret = put(s, buffer, length ? *length : 0);
    if (length) *length = (i32)s.size();
    return ret;
}

// ---------------------------------------------------------------------------------------------
// MIDI devices: the ports file
// ---------------------------------------------------------------------------------------------

static std::string readPortsFile() {
    const char* path = getenv("DJC_PORTS");
    if (!path || !*path) return "";
    std::ifstream in(path, std::ios::binary);
    std::stringstream ss;
    ss << in.rdbuf();
    return ss.str();
}

static std::vector<Port> parsePorts(const std::string& content) {
    std::vector<Port> ports;
    const char* file = getenv("DJC_PORTS");
    std::string dir = file ? file : "";
    dir = dir.find('/') == std::string::npos ? "." : dir.substr(0, dir.rfind('/'));
    std::istringstream lines(content);
    std::string line;
    while (std::getline(lines, line)) {
        line = line.substr(0, line.find('#'));
        std::vector<std::string> f;
        std::istringstream fields(line);
        std::string field;
        while (std::getline(fields, field, '\t')) f.push_back(field);
        if (f.size() < 6 || (f[0] != "in" && f[0] != "out")) continue;
        Port p;
        p.input = f[0] == "in";
        p.vendor = (int)strtol(f[1].c_str(), nullptr, 16);
        p.product = (int)strtol(f[2].c_str(), nullptr, 16);
        p.vendorName = f[3];
        p.productName = f[4];
        while (!f[5].empty() && (f[5].back() == '\r' || f[5].back() == ' ')) f[5].pop_back();
        p.path = f[5].empty() || f[5][0] == '/' ? f[5] : dir + "/" + f[5];
        ports.push_back(p);
    }
    return ports;
}

static void loadPorts() {
    E.portsText = readPortsFile();
    E.ports = parsePorts(E.portsText);
}

static void appendLine(const std::string& path, const std::vector<unsigned char>& bytes) {
    FILE* f = fopen(path.c_str(), "a");
    if (!f) return;
    for (size_t i = 0; i < bytes.size(); i++) fprintf(f, i ? " %02X" : "%02X", bytes[i]);
    fprintf(f, "\n");
    fclose(f);
}

static int writeShort(i16 id, int status, int data1, int data2) {
    auto it = E.open.find(id);
    if (it == E.open.end() || it->second.port.input) return fail(INVALID_MIDI_DEVICE);
    if (!it->second.open) return fail(DEVICE_CLOSED);
    std::vector<unsigned char> bytes = {(unsigned char)status, (unsigned char)(data1 & 0x7F)};
    int command = status & 0xF0;
    if (command != 0xC0 && command != 0xD0) bytes.push_back((unsigned char)(data2 & 0x7F));
    appendLine(it->second.port.path, bytes);
    return NOERROR;
}

static OpenPort* findPort(i16 id, bool input, int& ret) {
    auto it = E.open.find(id);
    ret = it == E.open.end() || it->second.port.input != input ? INVALID_MIDI_DEVICE
          : !it->second.open                                   ? DEVICE_CLOSED
                                                               : NOERROR;
    if (ret) fail(ret);
    return ret ? nullptr : &it->second;
}

static Instance* findInstance(int ctrl) {
    auto it = E.instances.find(ctrl);
    if (it == E.instances.end()) {
        fail(GENERIC);
        return nullptr;
    }
    return &it->second;
}

// Closes a port and drops what was bound to it: a console connection, keyboard attachments and
// input-to-output links.
static void closePort(i16 id) {
    auto it = E.open.find(id);
    if (it == E.open.end()) return;
    it->second.open = false;
    it->second.onShort = {};
    it->second.onRaw = {};
    for (auto& inst : E.instances)
        if (inst.second.connected && (inst.second.input == id || inst.second.output == id)) {
            inst.second.connected = false;
            inst.second.blinks.clear();
            inst.second.scrolls.clear();
        }
    for (auto& kb : E.keyboards) {
        if (kb.second.input == id) kb.second.input = 0;
        if (kb.second.output == id) kb.second.output = 0;
    }
    for (auto& p : E.open)
        if (p.second.attachedOutput == id) p.second.attachedOutput = 0;
}

// ---------------------------------------------------------------------------------------------
// Virtual keyboard and console events
// ---------------------------------------------------------------------------------------------

static int playNote(int handle, int note, int velocity, Calls& calls) {
    auto it = E.keyboards.find(handle);
    if (it == E.keyboards.end()) return fail(INVALID_KEYBOARD);
    Keyboard& kb = it->second;
    if (note < kb.low || note > kb.high) return fail(VALUE_OUT_OF_RANGE);
    bool pressed = velocity > 0;
    kb.pressed[note] = pressed;
    if (kb.output) writeShort(kb.output, pressed ? 0x90 : 0x80, note, pressed ? velocity : 0);
    auto inst = E.instances.find(kb.ctrl);
    if (kb.notify && inst != E.instances.end() && inst->second.onKeyboard.fn) {
        auto cb = inst->second.onKeyboard;
        calls.push_back([=] { cb.fn(handle, (i16)note, pressed ? 1 : 0, 1, cb.data); });
    }
    return NOERROR;
}

static const Item* findItem(const Profile& p, const wstr& name) {
    for (auto& item : p.items)
        if (item.name == name) return &item;
    return nullptr;
}
static Item* findItem(Profile& p, const wstr& name) {
    return const_cast<Item*>(findItem((const Profile&)p, name));
}

static void consoleEvent(Instance& inst, int command, int channel, int data1, int data2, long time, Calls& calls) {
    if (inst.mappedEvents) {
        for (auto& item : inst.profile.items) {
            const i16* b = item.button;
            if ((item.type == BUTTON || item.type == BUTTON_WITH_LED) && b[2] == channel) {
                bool samePairs = b[0] == b[1] && b[3] == b[4];
                bool press = command == b[0] && data1 == b[3] && (!samePairs || data2 != 0);
                bool release = command == b[1] && data1 == b[4] && (!samePairs || data2 == 0);
                if (press || release) {
                    auto cb = press ? inst.onPressed : inst.onReleased;
                    wstr name = item.name;
                    if (cb.fn) calls.push_back([=] { cb.fn(name.c_str(), (i32)name.size(), (i32)time, cb.data); });
                    return;
                }
            }
            const i16* r = item.range;
            if (item.type == RANGE && r[0] == command && r[1] == channel && r[2] == data1) {
                auto cb = inst.onRange;
                wstr name = item.name;
                if (cb.fn) calls.push_back([=] { cb.fn(name.c_str(), (i32)name.size(), (i16)data2, (i32)time, cb.data); });
                return;
            }
        }
    }
    auto cb = inst.onUnmapped;
    if (cb.fn) calls.push_back([=] { cb.fn((i16)command, (i16)channel, (i16)data1, (i16)data2, (i32)time, cb.data); });
}

static void receive(i16 id, const std::vector<unsigned char>& bytes, Calls& calls) {
    OpenPort& port = E.open[id];
    int status = bytes[0];
    int command = status < 0xF0 ? status & 0xF0 : status;
    if (port.filter.count(command)) return;
    long time = now();
    int channel = status & 0x0F;
    int data1 = bytes.size() > 1 ? bytes[1] : 0, data2 = bytes.size() > 2 ? bytes[2] : 0;
    if (status < 0xF0 && port.onShort.fn) {
        auto cb = port.onShort;
        calls.push_back([=] { cb.fn(id, (i16)command, (i16)channel, (i16)data1, (i16)data2, (i32)time, cb.data); });
    }
    if (port.onRaw.fn) {
        auto cb = port.onRaw;
        calls.push_back([=] { cb.fn(id, bytes.data(), (i32)bytes.size(), (i32)time, cb.data); });
    }
    if (port.attachedOutput) {
        auto out = E.open.find(port.attachedOutput);
        if (out != E.open.end() && out->second.open) appendLine(out->second.port.path, bytes);
    }
    if (status >= 0xF0) return;
    for (auto& inst : E.instances)
        if (inst.second.connected && inst.second.input == id)
            consoleEvent(inst.second, command, channel, data1, data2, time, calls);
    if (command == 0x90 || command == 0x80)
        for (auto& kb : E.keyboards)
            if (kb.second.input == id) playNote(kb.first, data1, command == 0x90 ? data2 : 0, calls);
}

// ---------------------------------------------------------------------------------------------
// The poller thread: input ports, the ports file, blinks and scrolls
// ---------------------------------------------------------------------------------------------

static void pollInputs(Calls& calls) {
    for (auto& entry : E.open) {
        OpenPort& port = entry.second;
        if (!port.open || !port.port.input) continue;
        struct stat st;
        if (stat(port.port.path.c_str(), &st) != 0) continue;
        if ((long)st.st_size < port.offset) port.offset = 0;
        if ((long)st.st_size == port.offset) continue;
        std::ifstream in(port.port.path, std::ios::binary);
        in.seekg(port.offset);
        std::string chunk((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
        port.offset += (long)chunk.size();
        port.pending += chunk;
        size_t eol;
        while ((eol = port.pending.find('\n')) != std::string::npos) {
            std::istringstream line(port.pending.substr(0, eol));
            port.pending.erase(0, eol + 1);
            std::vector<unsigned char> bytes;
            std::string hex;
            while (line >> hex) bytes.push_back((unsigned char)strtol(hex.c_str(), nullptr, 16));
            if (!bytes.empty()) receive(entry.first, bytes, calls);
        }
    }
}

static void pollPortsFile(Calls& calls) {
    std::string content = readPortsFile();
    if (content == E.portsText) return;
    std::set<std::string> before, after;
    for (auto& p : E.ports) before.insert(p.key());
    E.portsText = content;
    E.ports = parsePorts(content);
    int changes = 0;
    for (auto& p : E.ports) {
        after.insert(p.key());
        if (!before.count(p.key())) changes |= p.input ? 1 : 4;
    }
    for (auto& key : before)
        if (!after.count(key)) changes |= key.compare(0, 3, "in\t") == 0 ? 2 : 8;
    for (auto& entry : E.open) {
        OpenPort& port = entry.second;
        if (!port.open || after.count(port.port.key())) continue;
        closePort(entry.first);
        auto inst = E.instances.find(port.owner);
        if (inst == E.instances.end() || !inst->second.onOpenRemoved.fn) continue;
        auto cb = inst->second.onOpenRemoved;
        i16 in = port.port.input ? entry.first : 0, out = port.port.input ? 0 : entry.first;
        calls.push_back([=] { cb.fn(in, out, cb.data); });
    }
    if (!changes) return;
    for (auto& inst : E.instances) {
        auto cb = inst.second.onConfig;
        if (cb.fn) calls.push_back([=] { cb.fn(changes, cb.data); });
    }
}

static void showSegment(Instance& inst, int segment, const std::string& shown) {
    for (int cell = 1; cell <= kCells; cell++) {
        int c = cell <= (int)shown.size() ? (unsigned char)shown[cell - 1] : ' ';
        writeShort(inst.output, 0xB0 | segment, cell, c);
    }
}

static void stepTasks() {
    long t = now();
    for (auto& entry : E.instances) {
        Instance& inst = entry.second;
        if (!inst.connected) continue;
        for (auto& b : inst.blinks) {
            Task& task = b.second;
            if (t < task.due) continue;
            bool on = task.step++ % 2 == 0;
            writeShort(inst.output, (on ? task.command : task.commandOff) | task.channel, on ? task.data : task.dataOff, on ? 0x7F : 0);
            task.due = t + task.delay;
        }
        for (auto& s : inst.scrolls) {
            Task& task = s.second;
            if (t < task.due) continue;
            std::string shown;
            for (int i = 0; i < kCells; i++) shown += task.text[(task.step + i) % task.text.size()];
            showSegment(inst, s.first, shown);
            task.step++;
            task.due = t + task.delay;
        }
    }
}

static void poller() {
    for (int tick = 0;; tick++) {
        std::this_thread::sleep_for(std::chrono::milliseconds(10));
        Calls calls;
        {
            std::lock_guard<std::mutex> g(E.lock);
            pollInputs(calls);
            if (tick % 20 == 0) pollPortsFile(calls);
            stepTasks();
        }
        // Made on a thread that ends with them, since a thread that has called into the runtime
        // keeps the process from exiting for as long as it lives.
        if (!calls.empty()) std::thread([&] { run(calls); }).join();
    }
}

// ---------------------------------------------------------------------------------------------
// Profile files
// ---------------------------------------------------------------------------------------------

static const char* kInfoNames[5] = {"DeviceName", "Name", "Description", "Author", "Url"};
static const char* kButton[5] = {"CommandPressed", "CommandReleased", "Channel", "DataPressed", "DataReleased"};
static const char* kRange[3] = {"Command", "Channel", "ControlCode"};
static const char* kLed[7] = {"CommandOn", "CommandOff", "CommandBlink", "Channel", "DataOn", "DataOff", "DataBlink"};

static std::string number(int value, bool hex) {
    char buf[32];
    snprintf(buf, sizeof buf, hex ? "0x%02X" : "%d", value);
    return buf;
}

static int parseNumber(const char* s) {
    if (!s) return 0;
    bool hex = s[0] == '0' && (s[1] == 'x' || s[1] == 'X');
    return (int)strtol(hex ? s + 2 : s, nullptr, hex ? 16 : 10);
}

static void writeValues(tinyxml2::XMLElement* e, const char** names, const i16* values, int n, bool hex) {
    for (int i = 0; i < n; i++) e->SetAttribute(names[i], number(values[i], hex).c_str());
}
static void readValues(const tinyxml2::XMLElement* e, const char** names, i16* values, int n) {
    for (int i = 0; e && i < n; i++) values[i] = (i16)parseNumber(e->Attribute(names[i]));
}

static int saveProfile(const Profile& p, const char* path, bool hex) {
    tinyxml2::XMLDocument doc;
    doc.InsertEndChild(doc.NewDeclaration());
    auto root = doc.NewElement("DjConsoleProfile");
    doc.InsertEndChild(root);
    auto info = root->InsertNewChildElement("Info");
    for (int i = 0; i < 5; i++) info->SetAttribute(kInfoNames[i], utf8(p.info[i]).c_str());
    info->SetAttribute("VendorId", number(p.vendor, hex).c_str());
    info->SetAttribute("ProductId", number(p.product, hex).c_str());
    for (auto& item : p.items) {
        auto e = root->InsertNewChildElement("Item");
        e->SetAttribute("Name", utf8(item.name).c_str());
        e->SetAttribute("Type", item.type);
        e->SetAttribute("Description", utf8(item.descr).c_str());
        e->SetAttribute("Tag", utf8(item.tag).c_str());
        if (item.type == BUTTON || item.type == BUTTON_WITH_LED) writeValues(e->InsertNewChildElement("Button"), kButton, item.button, 5, hex);
        if (item.type == RANGE) writeValues(e->InsertNewChildElement("Range"), kRange, item.range, 3, hex);
        if (item.type == DISPLAY) writeValues(e->InsertNewChildElement("Display"), kRange, item.range, 3, hex);
        if (item.type == LED || item.type == BUTTON_WITH_LED) writeValues(e->InsertNewChildElement("Led"), kLed, item.led, 7, hex);
    }
    return doc.SaveFile(path) == tinyxml2::XML_SUCCESS ? NOERROR : fail(CANNOT_CREATE_FILE);
}

static int loadProfile(tinyxml2::XMLDocument& doc, Profile& out) {
    auto root = doc.FirstChildElement("DjConsoleProfile");
    if (!root) return fail(INVALID_FILE);
    Profile p;
    if (auto info = root->FirstChildElement("Info")) {
        for (int i = 0; i < 5; i++) p.info[i] = utf16(info->Attribute(kInfoNames[i]) ? info->Attribute(kInfoNames[i]) : "");
        p.vendor = parseNumber(info->Attribute("VendorId"));
        p.product = parseNumber(info->Attribute("ProductId"));
    }
    for (auto e = root->FirstChildElement("Item"); e; e = e->NextSiblingElement("Item")) {
        Item item;
        item.name = utf16(e->Attribute("Name") ? e->Attribute("Name") : "");
        item.type = e->IntAttribute("Type", -1);
        if (item.name.empty() || item.type < BUTTON || item.type > DISPLAY || findItem(p, item.name)) return fail(INVALID_FILE);
        item.descr = utf16(e->Attribute("Description") ? e->Attribute("Description") : "");
        item.tag = utf16(e->Attribute("Tag") ? e->Attribute("Tag") : "");
        readValues(e->FirstChildElement("Button"), kButton, item.button, 5);
        readValues(e->FirstChildElement(item.type == DISPLAY ? "Display" : "Range"), kRange, item.range, 3);
        readValues(e->FirstChildElement("Led"), kLed, item.led, 7);
        p.items.push_back(item);
    }
    out = p;
    return NOERROR;
}

// The built-in profiles: a few items each with the stand-in's own plain MIDI numbers, loaded
// through the same loader as the files.
static const char* kInternalNames[3] = {"Hercules DJ Control Instinct", "Numark DJ2GO", "Denon DN HC4500"};
static const char* kInternalProfiles[3] = {
    "<DjConsoleProfile><Info Name='Hercules DJ Control Instinct' Description='Built-in profile' Author='Engine stand-in'/>"
    "<Item Name='PlayA' Type='1' Description='Play deck A'><Button CommandPressed='0x90' CommandReleased='0x80' Channel='0' DataPressed='0x10' DataReleased='0x10'/>"
    "<Led CommandOn='0x90' CommandOff='0x80' CommandBlink='0' Channel='0' DataOn='0x10' DataOff='0x10' DataBlink='0'/></Item>"
    "<Item Name='CueA' Type='0' Description='Cue deck A'><Button CommandPressed='0x90' CommandReleased='0x80' Channel='0' DataPressed='0x11' DataReleased='0x11'/></Item>"
    "<Item Name='VolumeA' Type='2' Description='Volume deck A'><Range Command='0xB0' Channel='0' ControlCode='0x20'/></Item>"
    "<Item Name='LoopA' Type='3' Description='Loop led deck A'><Led CommandOn='0x90' CommandOff='0x80' CommandBlink='0x90' Channel='0' DataOn='0x30' DataOff='0x30' DataBlink='0x31'/></Item>"
    "</DjConsoleProfile>",
    "<DjConsoleProfile><Info Name='Numark DJ2GO' Description='Built-in profile' Author='Engine stand-in'/>"
    "<Item Name='Play1' Type='1' Description='Play deck 1'><Button CommandPressed='0x90' CommandReleased='0x90' Channel='1' DataPressed='0x3B' DataReleased='0x3B'/>"
    "<Led CommandOn='0x90' CommandOff='0x90' CommandBlink='0' Channel='1' DataOn='0x3B' DataOff='0x3B' DataBlink='0'/></Item>"
    "<Item Name='Pitch1' Type='2' Description='Pitch deck 1'><Range Command='0xB0' Channel='1' ControlCode='0x0D'/></Item>"
    "<Item Name='Crossfader' Type='2' Description='Crossfader'><Range Command='0xB0' Channel='0' ControlCode='0x0A'/></Item>"
    "</DjConsoleProfile>",
    "<DjConsoleProfile><Info Name='Denon DN HC4500' Description='Built-in profile' Author='Engine stand-in'/>"
    "<Item Name='PlayLeft' Type='1' Description='Play left'><Button CommandPressed='0x90' CommandReleased='0x80' Channel='2' DataPressed='0x42' DataReleased='0x42'/>"
    "<Led CommandOn='0xB0' CommandOff='0xB0' CommandBlink='0xB0' Channel='2' DataOn='0x27' DataOff='0x28' DataBlink='0x29'/></Item>"
    "<Item Name='JogLeft' Type='2' Description='Jog wheel left'><Range Command='0xB0' Channel='2' ControlCode='0x51'/></Item>"
    "<Item Name='TrackLeft' Type='4' Description='Track number left'><Display Command='0xB0' Channel='2' ControlCode='0x48'/></Item>"
    "<Item Name='SyncLed' Type='3' Description='Sync led'><Led CommandOn='0xB0' CommandOff='0xB0' CommandBlink='0' Channel='2' DataOn='0x4A' DataOff='0x4B' DataBlink='0'/></Item>"
    "</DjConsoleProfile>"};

// ---------------------------------------------------------------------------------------------
// Exports
// ---------------------------------------------------------------------------------------------

#define LOCK std::lock_guard<std::mutex> guard(E.lock)
#define INSTANCE(ctrl)                     \
    Instance* inst = findInstance(ctrl);   \
    if (!inst) return GENERIC;

extern "C" {

// System

bool djcDotNetInit(intptr_t hWndCtrl, const char* szInitString) {
    LOCK;
    (void)szInitString;  // kept as it is, never decoded nor checked
    E.instances[(int)hWndCtrl];
    if (!E.pollerStarted) {
        E.pollerStarted = true;
        loadPorts();
        std::thread(poller).detach();
    }
    return true;
}

void djcDotNetExit(intptr_t hWndCtrl) {
    LOCK;
    int ctrl = (int)hWndCtrl;
    for (auto& p : E.open)
        if (p.second.owner == ctrl && p.second.open) closePort(p.first);
    for (auto it = E.keyboards.begin(); it != E.keyboards.end();)
        it = it->second.ctrl == ctrl ? E.keyboards.erase(it) : std::next(it);
    E.instances.erase(ctrl);
}

bool djcGetInitInfo(i16 nVersion, const char* szProductKey) {
    (void)nVersion;
    (void)szProductKey;  // no key is validated
    return false;
}

void djcGetVersion(char* pBuffer, uint32_t lenBuffer) {
    LOCK;
    put(std::string("1, 0, 0"), pBuffer, (int)lenBuffer);
}

int djcGetLastError() {
    LOCK;
    return E.lastError;
}

// Devices

i16 djcMidiDevicesCountGet(i32 bInput, i32* nCount) {
    LOCK;
    *nCount = 0;
    for (auto& p : E.ports) *nCount += p.input == (bInput != 0);
    return NOERROR;
}

static int deviceInfo(const Port& p, i16 type, i32* vendor, i32* product, char* buffer, i32 length) {
    if (type < 0 || type > 2) return fail(VALUE_OUT_OF_RANGE);
    *vendor = p.vendor;
    *product = p.product;
    std::string s = type == 0 ? p.productName : type == 1 ? p.vendorName : p.vendorName + " " + p.productName;
    return put(s, buffer, length);
}

i16 djcMidiDevicesInfoGet(i32 bInput, i32 nIndex, i16 nInfoStringType, i32* nVendorId, i32* nProductId, char* pBuffer, i32 lenBuffer) {
    LOCK;
    int index = 0;
    for (auto& p : E.ports)
        if (p.input == (bInput != 0) && index++ == nIndex) return deviceInfo(p, nInfoStringType, nVendorId, nProductId, pBuffer, lenBuffer);
    return fail(INVALID_MIDI_DEVICE);
}

i16 djcMidiDevicesInfoGetByUniqueId(i32 bInput, i16 nDeviceUniqueId, i16 nInfoStringType, i32* nVendorId, i32* nProductId, char* pBuffer, i32 lenBuffer) {
    LOCK;
    auto it = E.open.find(nDeviceUniqueId);
    if (it == E.open.end() || it->second.port.input != (bInput != 0)) return fail(INVALID_MIDI_DEVICE);
    return deviceInfo(it->second.port, nInfoStringType, nVendorId, nProductId, pBuffer, lenBuffer);
}

void djcMidiDevicesReset() {
    LOCK;
    for (auto& p : E.open)
        if (p.second.open) closePort(p.first);
    loadPorts();
}

i16 djcMidiDevicesOpen(i32 hWndCtrl, i32 bInput, i32 nIndex, i16* nDeviceUniqueId) {
    LOCK;
    int index = 0;
    for (auto& p : E.ports) {
        if (p.input != (bInput != 0) || index++ != nIndex) continue;
        i16 id = E.nextPortId;
        E.nextPortId = E.nextPortId == 0x7FFF ? 1 : E.nextPortId + 1;
        OpenPort& port = E.open[id];
        port = OpenPort();
        port.port = p;
        port.owner = hWndCtrl;
        struct stat st;
        port.offset = p.input && stat(p.path.c_str(), &st) == 0 ? (long)st.st_size : 0;
        *nDeviceUniqueId = id;
        return NOERROR;
    }
    return fail(INVALID_MIDI_DEVICE);
}

i16 djcMidiDevicesClose(i16 nDeviceUniqueId) {
    LOCK;
    auto it = E.open.find(nDeviceUniqueId);
    if (it == E.open.end()) return fail(INVALID_MIDI_DEVICE);
    if (!it->second.open) return fail(DEVICE_CLOSED);
    closePort(nDeviceUniqueId);
    return NOERROR;
}

i16 djcMidiDevicesIsOpened(i16 nDeviceUniqueId) {
    LOCK;
    auto it = E.open.find(nDeviceUniqueId);
    return it != E.open.end() && it->second.open ? 1 : 0;
}

// Events

i16 djcMidiDevicesEventWriteShort(i16 nDeviceUniqueId, i16 nCommand, i16 nChannel, i16 nData1, i16 nData2) {
    LOCK;
    int status = nCommand < 0xF0 ? (nCommand & 0xF0) | (nChannel & 0x0F) : nCommand;
    return writeShort(nDeviceUniqueId, status, nData1, nData2);
}

i16 djcMidiDevicesEventWriteRaw(i16 nDeviceUniqueId, const char* pBuffer, i32 nBufferLength) {
    LOCK;
    int ret;
    OpenPort* port = findPort(nDeviceUniqueId, false, ret);
    if (!port) return ret;
    if (!pBuffer || nBufferLength <= 0) return fail(INVALID_EVENT);
    appendLine(port->port.path, std::vector<unsigned char>(pBuffer, pBuffer + nBufferLength));
    return NOERROR;
}

i16 djcMidiDevicesInputEventFilterSet(i16 nDeviceUniqueId, const char* pBuffer, i32 nBufferLen) {
    LOCK;
    int ret;
    OpenPort* port = findPort(nDeviceUniqueId, true, ret);
    if (!port) return ret;
    port->filter.clear();
    for (int i = 0; pBuffer && i < nBufferLen; i++) port->filter.insert((unsigned char)pBuffer[i]);
    return NOERROR;
}

// Virtual keyboard

i32 djcMidiKeyboardCreate(i32 hWndParent, i32 hWndControl, i32 dwX, i32 dwY, i32 dwWidth, i32 dwHeight, i16 nLowNote, i16 nHighNote, i32 bSendEventNotif, i16 nOrientation) {
    LOCK;
    if (nLowNote < 0 || nHighNote > 127 || nLowNote > nHighNote) {
        fail(VALUE_OUT_OF_RANGE);
        return 0;
    }
    Keyboard kb;
    kb.parent = hWndParent;
    kb.ctrl = hWndControl;
    kb.x = dwX, kb.y = dwY, kb.width = dwWidth, kb.height = dwHeight;
    kb.low = nLowNote, kb.high = nHighNote;
    kb.notify = bSendEventNotif != 0;
    kb.orientation = nOrientation;
    int handle = E.nextKeyboard++;
    E.keyboards[handle] = kb;
    return handle;
}

static Keyboard* findKeyboard(i32 handle) {
    auto it = E.keyboards.find(handle);
    if (it == E.keyboards.end()) {
        fail(INVALID_KEYBOARD);
        return nullptr;
    }
    return &it->second;
}
#define KEYBOARD(h)                  \
    Keyboard* kb = findKeyboard(h);  \
    if (!kb) return INVALID_KEYBOARD;

i16 djcMidiKeyboardDestroy(i32 hWndKeyboard) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    E.keyboards.erase(hWndKeyboard);
    return NOERROR;
}

i16 djcMidiKeyboardRangeSet(i32 hWndKeyboard, i16 nLowNote, i16 nHighNote) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    if (nLowNote < 0 || nHighNote > 127 || nLowNote > nHighNote) return fail(VALUE_OUT_OF_RANGE);
    kb->low = nLowNote;
    kb->high = nHighNote;
    return NOERROR;
}

i16 djcMidiKeyboardMove(i32 hWndKeyboard, i32 dwX, i32 dwY, i32 dwWidth, i32 dwHeight) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    kb->x = dwX, kb->y = dwY, kb->width = dwWidth, kb->height = dwHeight;
    return NOERROR;
}

i16 djcMidiKeyboardRefresh(i32 hWndKeyboard) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    return NOERROR;
}

i16 djcMidiKeyboardShow(i32 hWndKeyboard, i32 bShow) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    kb->visible = bShow != 0;
    return NOERROR;
}

i16 djcMidiKeyboardNote(i32 hWndKeyboard, i16 nNote, i16 nVelocity) {
    Calls calls;
    int ret;
    {
        LOCK;
        ret = playNote(hWndKeyboard, nNote, nVelocity, calls);
    }
    run(calls);
    return (i16)ret;
}

i16 djcMidiKeyboardGetSettings(i32 hWndKeyboard, i32* config) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    memcpy(config, kb->colors, sizeof kb->colors);
    return NOERROR;
}

i16 djcMidiKeyboardSetSettings(i32 hWndKeyboard, const i32* config) {
    LOCK;
    KEYBOARD(hWndKeyboard);
    for (int i = 0; i < 9; i++)
        if (config[i] != -1) kb->colors[i] = config[i];  // -1 is an empty colour: kept as it was
    return NOERROR;
}

static i16 keyboardAttach(i32 handle, i16 id, bool input) {
    LOCK;
    KEYBOARD(handle);
    int ret;
    if (id && !findPort(id, input, ret)) return ret;
    (input ? kb->input : kb->output) = id;
    return NOERROR;
}
i16 djcMidiKeyboardInputAttach(i32 hWndKeyboard, i16 nDeviceUniqueId) { return keyboardAttach(hWndKeyboard, nDeviceUniqueId, true); }
i16 djcMidiKeyboardInputDetach(i32 hWndKeyboard) { return keyboardAttach(hWndKeyboard, 0, true); }
i16 djcMidiKeyboardOutputAttach(i32 hWndKeyboard, i16 nDeviceUniqueId) { return keyboardAttach(hWndKeyboard, nDeviceUniqueId, false); }
i16 djcMidiKeyboardOutputDetach(i32 hWndKeyboard) { return keyboardAttach(hWndKeyboard, 0, false); }

// Direct

i16 djcMidiDevicesAttachInputToOutput(i16 nInputDeviceUniqueId, i16 nOutputDeviceUniqueId) {
    LOCK;
    int ret;
    OpenPort* in = findPort(nInputDeviceUniqueId, true, ret);
    if (!in || !findPort(nOutputDeviceUniqueId, false, ret)) return ret;
    in->attachedOutput = nOutputDeviceUniqueId;
    return NOERROR;
}

i16 djcMidiDevicesDetachInputFromOutput(i16 nDeviceUniqueId) {
    LOCK;
    int ret;
    OpenPort* in = findPort(nDeviceUniqueId, true, ret);
    if (!in) return ret;
    in->attachedOutput = 0;
    return NOERROR;
}

// DJ console

i16 djcMidiDjConsoleConnect(i16 nInputDeviceUniqueId, i16 nOutputDeviceUniqueId, i32 hWndCtrl) {
    LOCK;
    INSTANCE(hWndCtrl);
    int ret;
    if (!findPort(nInputDeviceUniqueId, true, ret) || !findPort(nOutputDeviceUniqueId, false, ret)) return ret;
    inst->connected = true;
    inst->input = nInputDeviceUniqueId;
    inst->output = nOutputDeviceUniqueId;
    return NOERROR;
}

i16 djcMidiDjConsoleDisconnect(i32 hWndCtrl) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (!inst->connected) return fail(CONSOLE_NOT_CONNECTED);
    inst->connected = false;
    inst->blinks.clear();
    inst->scrolls.clear();
    return NOERROR;
}

bool djcMidiDjConsoleIsConnected(i32 hWndCtrl, i16* nInputDeviceUniqueId, i16* nOutputDeviceUniqueId) {
    LOCK;
    Instance* inst = findInstance(hWndCtrl);
    if (!inst || !inst->connected) return false;
    *nInputDeviceUniqueId = inst->input;
    *nOutputDeviceUniqueId = inst->output;
    return true;
}

// Profile

i16 djcMidiDjConsoleProfileInfoStringSet(i32 hWndCtrl, i16 nInfoString, const char16_t* strInfoString) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nInfoString < 0 || nInfoString > 4) return fail(VALUE_OUT_OF_RANGE);
    inst->profile.info[nInfoString] = text(strInfoString);
    return NOERROR;
}

i16 djcMidiDjConsoleProfileInfoStringGet(i32 hWndCtrl, i16 nInfoString, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nInfoString < 0 || nInfoString > 4) return fail(VALUE_OUT_OF_RANGE);
    return put(inst->profile.info[nInfoString], pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileInfoIdentifiersGet(i32 hWndCtrl, i32* nVendorId, i32* nProductId) {
    LOCK;
    INSTANCE(hWndCtrl);
    *nVendorId = inst->profile.vendor;
    *nProductId = inst->profile.product;
    return NOERROR;
}

i16 djcMidiDjConsoleProfileReset(i32 hWndCtrl) {
    LOCK;
    INSTANCE(hWndCtrl);
    inst->profile = Profile();
    inst->blinks.clear();
    return NOERROR;
}

i16 djcMidiDjConsoleProfileItemAdd(i32 hWndCtrl, const char16_t* strItemName, i16 nItemType, const char16_t* strItemDescr, const char16_t* strItemTag) {
    LOCK;
    INSTANCE(hWndCtrl);
    wstr name = text(strItemName);
    if (name.empty()) return fail(MISSING_ITEM_NAME);
    if (nItemType < BUTTON || nItemType > DISPLAY) return fail(UNSUPPORTED_ITEM);
    if (findItem(inst->profile, name)) return fail(NAME_ALREADY_AVAILABLE);
    Item item;
    item.name = name;
    item.type = nItemType;
    item.descr = text(strItemDescr);
    item.tag = text(strItemTag);
    inst->profile.items.push_back(item);
    return NOERROR;
}

#define ITEM(name)                                       \
    INSTANCE(hWndCtrl);                                  \
    Item* item = findItem(inst->profile, text(name));    \
    if (!item) return fail(INVALID_ITEM);

i16 djcMidiDjConsoleProfileItemModify(i32 hWndCtrl, const char16_t* strItemName, i16 nItemType, const char16_t* strItemDescr, const char16_t* strItemTag) {
    LOCK;
    ITEM(strItemName);
    if (nItemType < BUTTON || nItemType > DISPLAY) return fail(UNSUPPORTED_ITEM);
    item->type = nItemType;
    item->descr = text(strItemDescr);
    item->tag = text(strItemTag);
    return NOERROR;
}

static std::vector<const Item*> typedItems(const Profile& p, int type) {
    std::vector<const Item*> items;
    for (auto& item : p.items)
        if (type == -1 || item.type == type) items.push_back(&item);
    return items;
}

i16 djcMidiDjConsoleProfileItemCountGet(i32 hWndCtrl, i16 nItemType, i32* nCount) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nItemType < -1 || nItemType > DISPLAY) return fail(UNSUPPORTED_ITEM);
    *nCount = (i32)typedItems(inst->profile, nItemType).size();
    return NOERROR;
}

i16 djcMidiDjConsoleProfileItemNameGet(i32 hWndCtrl, i16 nItemType, i32 nIndex, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nItemType < -1 || nItemType > DISPLAY) return fail(UNSUPPORTED_ITEM);
    auto items = typedItems(inst->profile, nItemType);
    if (nIndex < 0 || nIndex >= (int)items.size()) return fail(VALUE_OUT_OF_RANGE);
    return put(items[nIndex]->name, pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileItemInfoStringGet(i32 hWndCtrl, const char16_t* strItemName, i16 nStringType, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    ITEM(strItemName);
    if (nStringType < 0 || nStringType > 1) return fail(VALUE_OUT_OF_RANGE);
    return put(nStringType == 0 ? item->descr : item->tag, pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileItemTypeGet(i32 hWndCtrl, const char16_t* strItemName, i32* nItemType) {
    LOCK;
    ITEM(strItemName);
    *nItemType = item->type;
    return NOERROR;
}

i16 djcMidiDjConsoleProfileItemRemove(i32 hWndCtrl, const char16_t* strItemName) {
    LOCK;
    ITEM(strItemName);
    inst->blinks.erase(item->name);
    inst->profile.items.erase(inst->profile.items.begin() + (item - inst->profile.items.data()));
    return NOERROR;
}

bool djcMidiDjConsoleProfileItemExistsByName(i32 hWndCtrl, const char16_t* strItemName) {
    LOCK;
    Instance* inst = findInstance(hWndCtrl);
    return inst && findItem(inst->profile, text(strItemName));
}

// Outputs

#define LED_ITEM(name)                                                          \
    ITEM(name);                                                                 \
    if (item->type != LED && item->type != BUTTON_WITH_LED) return fail(UNSUPPORTED_ITEM); \
    if (!inst->connected) return fail(CONSOLE_NOT_CONNECTED);                   \
    const i16* l = item->led;

i16 djcMidiDjConsoleProfileItemLedSwitch(i32 hWndCtrl, const char16_t* strItemName, i32 bSwitchOn) {
    LOCK;
    LED_ITEM(strItemName);
    inst->blinks.erase(item->name);
    return bSwitchOn ? writeShort(inst->output, l[0] | l[3], l[4], 0x7F) : writeShort(inst->output, l[1] | l[3], l[5], 0);
}

i16 djcMidiDjConsoleProfileItemLedBlink(i32 hWndCtrl, const char16_t* strItemName, i32 bSimulated, i32 nSimulatedDelay) {
    LOCK;
    LED_ITEM(strItemName);
    inst->blinks.erase(item->name);
    if (!bSimulated) {
        if (!l[2]) return fail(UNSUPPORTED_ITEM);
        return writeShort(inst->output, l[2] | l[3], l[6], 0x7F);
    }
    Task& task = inst->blinks[item->name];
    task.delay = nSimulatedDelay > 10 ? nSimulatedDelay : 10;
    task.command = l[0], task.commandOff = l[1], task.channel = l[3], task.data = l[4], task.dataOff = l[5];
    task.due = 0;
    return NOERROR;
}

i16 djcMidiDjConsoleProfileItemDisplayDataSet(i32 hWndCtrl, const char16_t* strItemName, i16 nData) {
    LOCK;
    ITEM(strItemName);
    if (item->type != DISPLAY) return fail(UNSUPPORTED_ITEM);
    if (!inst->connected) return fail(CONSOLE_NOT_CONNECTED);
    return writeShort(inst->output, item->range[0] | item->range[1], item->range[2], nData);
}

// MIDI mappings

#define MAPPING(name, fits)                                       \
    ITEM(name);                                                   \
    if (!(fits)) return fail(UNSUPPORTED_ITEM);

#define IS_BUTTON (item->type == BUTTON || item->type == BUTTON_WITH_LED)
#define IS_LED (item->type == LED || item->type == BUTTON_WITH_LED)

i16 djcMidiDjConsoleProfileButtonMidiCmdGet(i32 hWndCtrl, const char16_t* strItemName, i16* p0, i16* p1, i16* p2, i16* p3, i16* p4) {
    LOCK;
    MAPPING(strItemName, IS_BUTTON);
    i16* out[5] = {p0, p1, p2, p3, p4};
    for (int i = 0; i < 5; i++) *out[i] = item->button[i];
    return NOERROR;
}

i16 djcMidiDjConsoleProfileLedMidiCmdGet(i32 hWndCtrl, const char16_t* strItemName, i16* p0, i16* p1, i16* p2, i16* p3, i16* p4, i16* p5, i16* p6) {
    LOCK;
    MAPPING(strItemName, IS_LED);
    i16* out[7] = {p0, p1, p2, p3, p4, p5, p6};
    for (int i = 0; i < 7; i++) *out[i] = item->led[i];
    return NOERROR;
}

i16 djcMidiDjConsoleProfileButtonMidiCmdSet(i32 hWndCtrl, const char16_t* strItemName, i16 p0, i16 p1, i16 p2, i16 p3, i16 p4) {
    LOCK;
    MAPPING(strItemName, IS_BUTTON);
    i16 in[5] = {p0, p1, p2, p3, p4};
    memcpy(item->button, in, sizeof in);
    return NOERROR;
}

i16 djcMidiDjConsoleProfileLedMidiCmdSet(i32 hWndCtrl, const char16_t* strItemName, i16 p0, i16 p1, i16 p2, i16 p3, i16 p4, i16 p5, i16 p6) {
    LOCK;
    MAPPING(strItemName, IS_LED);
    i16 in[7] = {p0, p1, p2, p3, p4, p5, p6};
    memcpy(item->led, in, sizeof in);
    return NOERROR;
}

// Ranges and displays map the same three values.
static i16 rangeGet(i32 hWndCtrl, const char16_t* strItemName, int type, i16* p0, i16* p1, i16* p2) {
    LOCK;
    MAPPING(strItemName, item->type == type);
    *p0 = item->range[0], *p1 = item->range[1], *p2 = item->range[2];
    return NOERROR;
}

static i16 rangeSet(i32 hWndCtrl, const char16_t* strItemName, int type, i16 p0, i16 p1, i16 p2) {
    LOCK;
    MAPPING(strItemName, item->type == type);
    item->range[0] = p0, item->range[1] = p1, item->range[2] = p2;
    return NOERROR;
}

i16 djcMidiDjConsoleProfileRangeMidiCmdGet(i32 hWndCtrl, const char16_t* strItemName, i16* p0, i16* p1, i16* p2) {
    return rangeGet(hWndCtrl, strItemName, RANGE, p0, p1, p2);
}

i16 djcMidiDjConsoleProfileDisplayMidiCmdGet(i32 hWndCtrl, const char16_t* strItemName, i16* p0, i16* p1, i16* p2) {
    return rangeGet(hWndCtrl, strItemName, DISPLAY, p0, p1, p2);
}

i16 djcMidiDjConsoleProfileRangeMidiCmdSet(i32 hWndCtrl, const char16_t* strItemName, i16 p0, i16 p1, i16 p2) {
    return rangeSet(hWndCtrl, strItemName, RANGE, p0, p1, p2);
}

i16 djcMidiDjConsoleProfileDisplayMidiCmdSet(i32 hWndCtrl, const char16_t* strItemName, i16 p0, i16 p1, i16 p2) {
    return rangeSet(hWndCtrl, strItemName, DISPLAY, p0, p1, p2);
}

// Finds the item whose mapping of the given kind equals all the values given.
static i16 nameByMapping(i32 hWndCtrl, int kind, const i16* values, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    INSTANCE(hWndCtrl);
    for (auto& item : inst->profile.items) {
        bool fits = kind == 0 ? (item.type == BUTTON || item.type == BUTTON_WITH_LED)
                    : kind == 3 ? (item.type == LED || item.type == BUTTON_WITH_LED)
                                : item.type == kind;
        const i16* mapping = kind == 0 ? item.button : kind == 3 ? item.led : item.range;
        int n = kind == 0 ? 5 : kind == 3 ? 7 : 3;
        if (fits && std::equal(values, values + n, mapping)) return put(item.name, pBuffer, lenBuffer);
    }
    return fail(INVALID_ITEM);
}

i16 djcMidiDjConsoleProfileButtonNameGetByMidiCmd(i32 hWndCtrl, i16 p0, i16 p1, i16 p2, i16 p3, i16 p4, char16_t* pBuffer, i32* lenBuffer) {
    i16 v[5] = {p0, p1, p2, p3, p4};
    return nameByMapping(hWndCtrl, BUTTON, v, pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileRangeNameGetByMidiCmd(i32 hWndCtrl, i16 p0, i16 p1, i16 p2, char16_t* pBuffer, i32* lenBuffer) {
    i16 v[3] = {p0, p1, p2};
    return nameByMapping(hWndCtrl, RANGE, v, pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileLedNameGetByMidiCmd(i32 hWndCtrl, i16 p0, i16 p1, i16 p2, i16 p3, i16 p4, i16 p5, i16 p6, char16_t* pBuffer, i32* lenBuffer) {
    i16 v[7] = {p0, p1, p2, p3, p4, p5, p6};
    return nameByMapping(hWndCtrl, LED, v, pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleProfileDisplayNameGetByMidiCmd(i32 hWndCtrl, i16 p0, i16 p1, i16 p2, char16_t* pBuffer, i32* lenBuffer) {
    i16 v[3] = {p0, p1, p2};
    return nameByMapping(hWndCtrl, DISPLAY, v, pBuffer, lenBuffer);
}

// Profile files

i16 djcMidiDjConsoleProfileSave(i32 hWndCtrl, const char* szPathame, i32 bStoreHexValues, i32 bCheckDeviceConnected) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (bCheckDeviceConnected) {
        if (!inst->connected) return fail(CONSOLE_NOT_CONNECTED);
        const Port& in = E.open[inst->input].port;
        inst->profile.info[0] = utf16(in.productName);
        inst->profile.vendor = in.vendor;
        inst->profile.product = in.product;
    }
    return saveProfile(inst->profile, szPathame ? szPathame : "", bStoreHexValues != 0);
}

i16 djcMidiDjConsoleProfileLoad(i32 hWndCtrl, const char* szPathame) {
    LOCK;
    INSTANCE(hWndCtrl);
    tinyxml2::XMLDocument doc;
    if (!szPathame || doc.LoadFile(szPathame) != tinyxml2::XML_SUCCESS) return fail(INVALID_FILE);
    inst->blinks.clear();
    return loadProfile(doc, inst->profile);
}

i16 djcMidiDjConsoleProfileInternalLoad(i32 hWndCtrl, i16 nProfile) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nProfile < 0 || nProfile > 2) return fail(INVALID_PROFILE);
    tinyxml2::XMLDocument doc;
    doc.Parse(kInternalProfiles[nProfile]);
    inst->blinks.clear();
    return loadProfile(doc, inst->profile);
}

i16 djcMidiDjConsoleProfileInternalCountGet(i32 hWndCtrl, i32* nCount) {
    LOCK;
    INSTANCE(hWndCtrl);
    *nCount = 3;
    return NOERROR;
}

i16 djcMidiDjConsoleProfileInternalNameGet(i32 hWndCtrl, i16 nProfile, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    INSTANCE(hWndCtrl);
    if (nProfile < 0 || nProfile > 2) return fail(INVALID_PROFILE);
    return put(std::string(kInternalNames[nProfile]), pBuffer, lenBuffer);
}

void djcMidiDjConsoleEnableMappedEvents(i32 hWndCtrl, i32 bEnable) {
    LOCK;
    Instance* inst = findInstance(hWndCtrl);
    if (inst) inst->mappedEvents = bEnable != 0;
}

// Display

#define CONNECTED_DISPLAY                                  \
    INSTANCE(hWndCtrl);                                    \
    if (!inst->connected) return fail(NO_DISPLAY);

#define SEGMENT                                            \
    CONNECTED_DISPLAY;                                     \
    if (nIndex < 0 || nIndex >= kSegments) return fail(INVALID_DISPLAY_SEGMENT);

i16 djcMidiDjConsoleDisplayIsAvailable(i32 hWndCtrl, i32* bHasDisplay) {
    LOCK;
    *bHasDisplay = 0;
    CONNECTED_DISPLAY;
    *bHasDisplay = 1;
    return NOERROR;
}

i16 djcMidiDjConsoleDisplaySegmentsCountGet(i32 hWndCtrl, i32* nCount) {
    LOCK;
    CONNECTED_DISPLAY;
    *nCount = kSegments;
    return NOERROR;
}

i16 djcMidiDjConsoleDisplaySegmentInfoGet(i32 hWndCtrl, i32 nIndex, i16* nMidiChannel, i32* nCells, char16_t* pBuffer, i32* lenBuffer) {
    LOCK;
    SEGMENT;
    *nMidiChannel = (i16)nIndex;
    *nCells = kCells;
    return put(std::string("Display segment ") + std::to_string(nIndex + 1), pBuffer, lenBuffer);
}

i16 djcMidiDjConsoleDisplaySegmentSymbolShow(i32 hWndCtrl, i32 nIndex, i16 nSymbol, i32 nCell) {
    LOCK;
    SEGMENT;
    if (nCell < 1 || nCell > kCells) return fail(INVALID_DISPLAY_CELL);
    return writeShort(inst->output, 0xB0 | nIndex, nCell, nSymbol);
}

static std::string ascii(const char16_t* buffer, int length) {
    std::string s;
    for (int i = 0; buffer && i < length; i++) s += buffer[i] < 0x80 ? (char)buffer[i] : '?';
    return s;
}

i16 djcMidiDjConsoleDisplaySegmentStringShow(i32 hWndCtrl, i32 nIndex, const char16_t* pBuffer, i32 nBufferLen) {
    LOCK;
    SEGMENT;
    inst->scrolls.erase(nIndex);
    showSegment(*inst, nIndex, ascii(pBuffer, nBufferLen));
    return NOERROR;
}

i16 djcMidiDjConsoleDisplaySegmentStringScroll(i32 hWndCtrl, i32 nIndex, const char16_t* pBuffer, i32 nBufferLen, i32 nDelay) {
    LOCK;
    SEGMENT;
    Task& task = inst->scrolls[nIndex];
    task = Task();
    task.text = ascii(pBuffer, nBufferLen);
    task.text.resize(std::max((int)task.text.size(), kCells), ' ');
    task.text += ' ';
    task.delay = nDelay > 10 ? nDelay : 10;
    showSegment(*inst, nIndex, task.text);
    task.step = 1;
    task.due = now() + task.delay;
    return NOERROR;
}

// Callbacks

static i16 inputCallback(i16 id, std::function<void(OpenPort&)> set) {
    LOCK;
    int ret;
    OpenPort* port = findPort(id, true, ret);
    if (!port) return ret;
    set(*port);
    return NOERROR;
}

i16 djcCallbackInputShortMessageSet(i16 nDeviceUniqueId, CbShort pCallback, i32 nUserData) {
    return inputCallback(nDeviceUniqueId, [&](OpenPort& p) { p.onShort = {pCallback, nUserData}; });
}

i16 djcCallbackInputRawMessageSet(i16 nDeviceUniqueId, CbRaw pCallback, i32 nUserData) {
    return inputCallback(nDeviceUniqueId, [&](OpenPort& p) { p.onRaw = {pCallback, nUserData}; });
}

#define INSTANCE_CALLBACK(member)     \
    LOCK;                             \
    INSTANCE(hWndCtrl);               \
    inst->member = {pCallback, nUserData}; \
    return NOERROR;

i16 djcCallbackConfigChangeSet(i32 hWndCtrl, CbConfig pCallback, i32 nUserData) { INSTANCE_CALLBACK(onConfig); }
i16 djcCallbackOpenRemovedSet(i32 hWndCtrl, CbOpenRemoved pCallback, i32 nUserData) { INSTANCE_CALLBACK(onOpenRemoved); }
i16 djcCallbackUnmappedSet(i32 hWndCtrl, CbUnmapped pCallback, i32 nUserData) { INSTANCE_CALLBACK(onUnmapped); }
i16 djcCallbackButtonPressedSet(i32 hWndCtrl, CbButton pCallback, i32 nUserData) { INSTANCE_CALLBACK(onPressed); }
i16 djcCallbackButtonReleasedSet(i32 hWndCtrl, CbButton pCallback, i32 nUserData) { INSTANCE_CALLBACK(onReleased); }
i16 djcCallbackRangeMovedSet(i32 hWndCtrl, CbRange pCallback, i32 nUserData) { INSTANCE_CALLBACK(onRange); }
i16 djcCallbackKeyboardNotificationSet(i32 hWndCtrl, CbKeyboard pCallback, i32 nUserData) { INSTANCE_CALLBACK(onKeyboard); }

}  // extern "C"
